/*
 * Serves as the stacked-graph node for a shear-wave log. Most members forward to the log object
 * that the base class holds, which GetShearWaveLog casts to the shear-wave interface. InitBaseLog
 * loads the shear-wave data and subscribes to arrival-series changes so the velocity data is
 * reloaded. The class also owns at most one detail form at a time: it creates the form when
 * ShowForm is first called and drops it when the form closes. Dispose tears down the form and the
 * log subscription before calling base disposal.
 */
using Fennoro.Log.Data;
using Fennoro.Log.Data.Seismic;
using Fennoro.Log.Graph;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using MELTALIO;
using DRARENEX;
using GARRARIX;
using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;
using EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP;
using CALLETO;
using NBJLPDKNIEBJKMANGMNENIPBLDIFFIJGCKIM;
using NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB;
using System.Windows.Forms;
using Microsoft.Practices.Unity;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public class LOMMGODOAGEFBHJDHMNLGOEMGGBNHBBMJOHF : EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, ILogStackedGraph, NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP, FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH, LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB, NPKLIKOMOPAMEIABFIJLBCMLBOJIEBAFLJIA, DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.HMEKNBIDJPJLIJFFCMOCPFLMKCMLJJBAHNCM, INotifyPropertyChanged, JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP, IDisposable
    {
        private DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB _formSettings;

        private OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE _formContext;

        private IUnityContainer _container;

        private bool _disposed;

        private LGDIHFFAGHPCNBGLDAEOBGADPIDGPBIOOJBC _shearWaveForm;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LOMMGODOAGEFBHJDHMNLGOEMGGBNHBBMJOHF(Func<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, ILogStackedGraph> logGraphFactory, IUnityContainer container, ISingleLogStackedGraphSettings settings, DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE dataSource, IUnityContainer baseContainer, OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE formContext, DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB formSettings)
            : base(logGraphFactory, settings, dataSource, baseContainer)
        {
            _container = container;
            _formContext = formContext;
            _formSettings = formSettings;
        }

        /// <summary>
        /// Base initialisation must run first, because GetShearWaveLog reads the log it stores.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP InitBaseLog(NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log)
        {
            base.InitBaseLog(log);
            // This load passes false as the second argument, so during initialisation it does not
            // raise a changed event.
            GetShearWaveLog().LoadShearWaveData(true, false);
            // Every later change to the arrival-series set triggers a velocity reload on the
            // stacked graph.
            GetShearWaveLog().ArrivalSeriesCollection.SetChanged += OnArrivalSeriesSetChanged;
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnArrivalSeriesSetChanged(object sender, BKLLINDFJDICCJALJJDMAGMLIGOGBJCKIGFC e)
        {
            // Reloads the velocities on the graph whenever the arrival series change.
            LogStackedGraph.ReloadVelocityData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The flag is set before anything else, so ShowForm refuses to create a new form from
            // here on.
            _disposed = true;
            if (disposing && _shearWaveForm != null)
            {
                // The field is cleared and the handler detached before disposal, so
                // OnShearWaveFormClosing no longer matches this form and cannot dispose it a
                // second time.
                var form = _shearWaveForm;
                _shearWaveForm = null;
                form.FormClosing -= OnShearWaveFormClosing;
                form.Dispose();
            }
            // The handler is removed before the log is disposed, so a disposed log keeps no
            // reference back to this node.
            if (disposing && GetShearWaveLog() != null)
            {
                GetShearWaveLog().ArrivalSeriesCollection.SetChanged -= OnArrivalSeriesSetChanged;
                GetShearWaveLog().Dispose();
            }
            base.Dispose(disposing);
        }

        public ECHJDLHJMEKPEKIELJCKFNNHDECGIPDFKPCO Tests
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This returns null when the held log is not a shear-wave log.
                return GetShearWaveLog()?.Tests;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        private NPKLIKOMOPAMEIABFIJLBCMLBOJIEBAFLJIA GetShearWaveLog()
        {
            // The as-cast returns null rather than throwing when the base log is of another type;
            // the properties guard against that with ?., but the forwarding methods below do not.
            return KAGOGDPHAKAPHFEHGMCHKBOPKCIOGDMICMNL() as NPKLIKOMOPAMEIABFIJLBCMLBOJIEBAFLJIA;
        }

        public int Channel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A value of 0 stands in when there is no shear-wave log.
                return GetShearWaveLog()?.Channel ?? 0;
            }
        }

        public ShearWaveArrivalSeriesCollection ArrivalSeriesCollection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetShearWaveLog()?.ArrivalSeriesCollection;
            }
        }

        public int NumberOfIndexes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetShearWaveLog()?.NumberOfIndexes ?? 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetShearWaveVelocitySeriesName(int index)
        {
            return GetShearWaveLog().GetShearWaveVelocitySeriesName(index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LGDIHFFAGHPCNBGLDAEOBGADPIDGPBIOOJBC ShowForm(IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN owner)
        {
            // A disposed instance cannot open a form, because Dispose has already released
            // everything the form depends on.
            if (_disposed)
            {
                throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57404));
            }
            // The form is created once and reused, so repeated calls bring the same window forward
            // instead of opening duplicates.
            if (_shearWaveForm == null)
            {
                _shearWaveForm = new LGDIHFFAGHPCNBGLDAEOBGADPIDGPBIOOJBC(owner, this, _formSettings, _formContext);
                _shearWaveForm.FormClosing += OnShearWaveFormClosing;
            }
            // Show and Focus run on every call, so calling ShowForm again on an open form
            // activates it.
            _shearWaveForm.Show();
            _shearWaveForm.Focus();
            return _shearWaveForm;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF GetShearWaveGraph()
        {
            // This is null while no form is open.
            return _shearWaveForm?.Graph;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnShearWaveFormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the form currently held is released; once the field is null, the next ShowForm
            // creates a fresh form.
            if (sender == _shearWaveForm)
            {
                _shearWaveForm.FormClosing -= OnShearWaveFormClosing;
                _shearWaveForm.Dispose();
                _shearWaveForm = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetShearWaveVelocityFromRow(ColumnTypeRel column, FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row, int index)
        {
            // Like the other forwarders, this assumes the base log is a shear-wave log.
            return GetShearWaveLog().GetShearWaveVelocityFromRow(column, row, index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveShearWaveData(bool notify)
        {
            GetShearWaveLog().SaveShearWaveData(notify);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearShearWaveData()
        {
            GetShearWaveLog().ClearShearWaveData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadShearWaveData(bool init, bool fireChangedEvent)
        {
            GetShearWaveLog().LoadShearWaveData(init, fireChangedEvent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetChannel(int channel)
        {
            GetShearWaveLog().SetChannel(channel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<float[]> GetShearWaveVelocities(ColumnTypeRel column, int index)
        {
            return GetShearWaveLog().GetShearWaveVelocities(column, index);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetConvertedVerticalOffset()
        {
            return GetShearWaveLog().GetConvertedVerticalOffset();
        }
    }
}
