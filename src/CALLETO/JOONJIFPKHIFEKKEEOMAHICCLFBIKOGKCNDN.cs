/*
 * Abstract base for an object that feeds graph lines from an injected graph source. A single
 * injection call stores the dispatcher, the graph source and the context, caches the source's
 * Scale, and subscribes to its unit changes. Line population first sets the source's AnchorPoint
 * from the overridable GetGraphOffset and then delegates to the source. GraphChanged and the Graph
 * property notification are raised through the dispatcher. Subclasses supply the abstract members
 * and can override the hooks for base-log init, unit changes and offsets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using DRARENEX;
using MELTALIO;

namespace CALLETO
{
    public abstract class JOONJIFPKHIFEKKEEOMAHICCLFBIKOGKCNDN : EIKLDFHGMOFEBEPDNNFGFBCCBGAIBOIAJOMK, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP, System.ComponentModel.INotifyPropertyChanged, System.IDisposable
    {
        private DKFPFBDIIHIPCBONBNKBKJGLJNICPFGPJOOA graphSource;
        private PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN dispatcher;
        private DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB context;
        private EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH unitProvider;
        /// <summary>
        /// Set by the injection method so that a second injection is rejected.
        /// </summary>
        private bool isInitialized;

        public JOONJIFPKHIFEKKEEOMAHICCLFBIKOGKCNDN() : base()
        {
        }

        /// <summary>
        /// Hook run at the end of InitBaseLogCore, after graphSource has been given the log.
        /// </summary>
        protected virtual void UpdateForBaseLog()
        {
        }

        protected PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN FDNOKBOFKEPOHBIIJMIFGHBLLACBNDAKICGN()
        {
            return this.dispatcher;
        }

        protected EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH LKPOPKBMOLBIIFGOIKMAMFCFANIKPBAFNAAL()
        {
            return this.unitProvider;
        }

        protected HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ FBAJLMPBCCOFNCHGMJHBEMENMNGDINKBOEOF()
        {
            return graphSource.Converter;
        }

        protected DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB LONHGELKBHBGNONECMPGJCJPACKJKMDJBGKI()
        {
            return this.context;
        }

        protected float BMBIBMJPOFGJEIFGCHPBIJJJEABLOKACJOIJ()
        {
            return graphSource.LineWidth;
        }

        protected void ODDFPILLHGCAIKFIALNEBAFMODLNBEBMODAI(float value)
        {
            graphSource.LineWidth = value;
        }

        /// <summary>
        /// Must run before any member that reads graphSource, because those members dereference it
        /// directly. The context may be null, but a null dispatcher or graph source throws.
        /// isInitialized is set before the fields are assigned, so a second call throws
        /// InvalidOperationException even if it passes different objects.
        /// </summary>
        [InjectionMethod()]
        public void EBMIHKAALGCLAPGHJHHNICPHJPEGHGAODBEL(PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN dispatcher, DKFPFBDIIHIPCBONBNKBKJGLJNICPFGPJOOA graphSource, DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB context)
        {

            if (dispatcher == null || graphSource == null)
            {
                throw new ArgumentNullException ();
            }

            if (isInitialized)
            {
                throw new System.InvalidOperationException ();
            }

            isInitialized = true;
            this.graphSource = graphSource;
            this.dispatcher = dispatcher;
            this.context = context;
            // The scale is cached here, so it reflects the scale present at injection time.
            unitProvider = this.graphSource.Scale;
            this.graphSource.Scale.UnitChanged += (object sender, ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC e) =>
            {
                // Wraps the event args in three delegates, so an override can ask per value type
                // whether the unit changed and what the old and new units are.
                UpdateForUnitChange(vt => e.UnitHasChanged(vt), 
			    vt => e.GetOldUnit(vt), 
			    vt => e.GetNewUnit(vt));
            };
        }

        /// <summary>
        /// Default does nothing. Overrides typically pair this with the axis helper below for each
        /// value type whose unit changed.
        /// </summary>
        protected virtual void UpdateForUnitChange(Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, Boolean> unitHasChanged, Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC> getOldUnit, Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC> getNewUnit)
        {
        }

        protected void LEPJIOKMKKFEFCJMHMOFNDOOCDFHIKKKHKPD(IGraphAxis axis, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC oldUnit, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC newUnit)
        {
            graphSource.UpdateAxisUnit(axis, oldUnit, newUnit);
        }

        /// <summary>
        /// The anchor is set before the update, so the source uses the offset for this value type.
        /// </summary>
        protected void DLFICIJCIEFMMKLKKNAOHMCOAFNINEOEOOLC(IGraphLine line, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, float value)
        {
            graphSource.AnchorPoint = GetGraphOffset (valueType);
            graphSource.UpdateGraphLine (line, valueType, value);
        }

        protected virtual System.Drawing.PointF GetGraphOffset(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
        {
            // NaN on both coordinates is the default anchor when a subclass supplies no offset.
            return new System.Drawing.PointF(float.NaN, float.NaN);
        }

        /// <summary>
        /// Order matters: the base runs first, then the log is handed to graphSource, then the
        /// subclass hook runs.
        /// </summary>
        protected override void InitBaseLogCore(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG baseLog)
        {
            base.InitBaseLogCore(baseLog);
            graphSource.InitLog (KAGOGDPHAKAPHFEHGMCHKBOPKCIOGDMICMNL ());
            UpdateForBaseLog();
        }

        CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP.Graph
        {
            get
            {
                // Always null through this interface, whatever graph the subclass uses.
                return null;
            }
        }

        public event System.EventHandler GraphChanged;

        protected virtual void OnGraphChanged()
        {
            // Both the event and the property notification run inside the dispatcher call, not
            // directly on the caller's thread of control. The property name is derived from the
            // Graph property expression.
            FDNOKBOFKEPOHBIIJMIFGHBLLACBNDAKICGN().GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() =>
            {
                if (GraphChanged != null)
                {
                    GraphChanged (this, System.EventArgs.Empty);
                }

                OnPropertyChanged (KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.DFDHCHFBEICJNEAPPMBAMKBFKIAIOANKAAPG.IIFBDJNEAOBENLOANCNJIMEKBMPGNIHJGPMM<JOONJIFPKHIFEKKEEOMAHICCLFBIKOGKCNDN, CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK>(this, item => ((JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP)item).Graph));
            }
            );
        }

        void JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP.AttachToGraph(CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK graph)
        {
        }

        public void PopulateGraphLine(IGraphLine line, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
        {
            graphSource.AnchorPoint = GetGraphOffset (valueType);
            graphSource.PopulateGraphLine (line, valueType);
        }

        /// <summary>
        /// Sets the anchor and then calls the source's PopulateGraphLine, the same two steps as
        /// PopulateGraphLine above.
        /// </summary>
        public void UpdateGraphLine(IGraphLine line, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
        {
            graphSource.AnchorPoint = GetGraphOffset (valueType);
            graphSource.PopulateGraphLine (line, valueType);
        }

        public System.Collections.Generic.IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> GetAllowedValueTypes()
        {
            return graphSource.GetAllowedValueTypes();
        }

        public void Dispose()
        {
            Dispose (true);
        }

        ~JOONJIFPKHIFEKKEEOMAHICCLFBIKOGKCNDN()
        {
            Dispose (false);
        }

        public event System.EventHandler OnDisposing;

        /// <summary>
        /// OnDisposing is raised on both paths, including from the finalizer. SuppressFinalize runs
        /// only for an explicit Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (OnDisposing != null)
            {
                OnDisposing (this, System.EventArgs.Empty);
            }

            if (disposing)
            {
                System.GC.SuppressFinalize (this);
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged (this, new PropertyChangedEventArgs (propertyName));
            }
        }

        /// <summary>
        /// Abstract members that every concrete subclass must implement: graph detach and update,
        /// plus the new-data follow and expand settings.
        /// </summary>
        public abstract void DetachFromGraph();
        public abstract void UpdateGraph();
        public abstract bool MipResponseGraph {get; set;}
        public abstract bool NewDataFollow {get; set;}
        public abstract int NewDataFollowRange {get; set;}
        public abstract int NewDataExpandIncrement {get; set;}
        public abstract int NewDataExpandMinRange {get; set;}
    }
}
