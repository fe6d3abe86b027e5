/*
 * Builds a print-options panel that lists each shear-wave arrival series of the seismic log as a
 * radio button, and writes the chosen series into the log's print preferences. AttachToContainer
 * must run first. It creates the panel that ApplyChanges and Dispose use, checks the first button,
 * and returns the space the panel needs. ApplyChanges reads the checked button's Tag back as the
 * selected collection and switches on the three print outputs. Validate returns true in every
 * case, so ApplyChanges goes on to save each time it is called.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Fennoro.Log.Data.Seismic;

namespace Fennoro.Apps.DisplayLog.Seismic
{
    public class SeismicPrintDocPropertiesEditor : Printing.IPrintLogPropertiesEditor
    {
        readonly Fennoro.Apps.DisplayLog.Seismic.SeismicLog _log;
        readonly Fennoro.Apps.DisplayLog.Seismic.SeismicLog.Preferences _preferences;
        /// <summary>
        /// Created in AttachToContainer, so it is null until that call and ApplyChanges and Dispose
        /// must come after it.
        /// </summary>
        FlowLayoutPanel _lineSelect;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SeismicPrintDocPropertiesEditor(Fennoro.Apps.DisplayLog.Seismic.SeismicLog log, Fennoro.Apps.DisplayLog.Seismic.SeismicLog.Preferences preferences)
        {
            _log = log;
            _preferences = preferences;
        }

        #region IPrintLogPropertiesEditor Members

        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return("Printing Options"); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ApplyChanges(Control cont)
        {
            if(!Validate(cont))
            {
                return(false);
            }

            // Save our log-specific preferences.
            _preferences.SelectedPointCollection = (from o in _lineSelect.Controls.Cast<RadioButton>() where o.Checked select o).First().Tag as ShearWaveArrivalPointCollection;
            // These flags are set to true each time, since the panel has no controls for them.
            _preferences.PrintShearWaves         = true;
            _preferences.PrintVelocityGraph      = true;
            _preferences.PrintVelocityTable      = true;

            return(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Size AttachToContainer(Control cont, int outerMargin, int innerMargin)
        {
            _lineSelect = new FlowLayoutPanel();
            _lineSelect.Location = new global::System.Drawing.Point(outerMargin, outerMargin);
            cont.Controls.Add(_lineSelect);

            // One button per series. All the buttons share one parent panel, so WinForms lets only
            // one of them be checked at a time.
            foreach(ShearWaveArrivalPointCollection lineData in _log.ArrivalSeriesCollection)
            {
                RadioButton rb = new RadioButton {Text = lineData.Name, Tag = lineData};
                rb.AutoSize = true;
                _lineSelect.Controls.Add(rb);
            }

            // Pre-selects the first series so that a choice exists whenever the log has at least
            // one series.
            if(_lineSelect.Controls.Count > 0)
            {
                ((RadioButton)_lineSelect.Controls[0]).Checked = true;
            }

            // The returned size adds outerMargin on each side, so a 120×60 panel with outerMargin
            // 8 gives 136×76.
            _lineSelect.Size = _lineSelect.PreferredSize;
            return(new Size(_lineSelect.Width + 2*outerMargin, _lineSelect.Height + 2*outerMargin));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeValues(Control cont) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Validate(Control cont)
        {
            return(true);
        }

        #endregion

        #region IDisposable Members

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Disposing the panel also disposes the radio buttons inside it.
            _lineSelect.Dispose();
        }
        #endregion
    }
}
