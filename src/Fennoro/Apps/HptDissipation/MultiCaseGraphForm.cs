using System.Collections.ObjectModel;
using System.Windows.Forms;
using DRARENEX;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;

namespace Fennoro.Apps.HptDissipation
{
    /// <summary>
    /// Base of the multi-case view of a dissipation log: the plot panel with its value-type and
    /// depth lists (the single-case details, case spinner and SWL check box, stay hidden), on which
    /// the log's multi-case graph shows every case of the chosen depth.
    /// </summary>
    public abstract class MultiCaseGraphForm : GARRARIX.SingleCasePlotControl
    {
        protected MultiCaseGraphForm(DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC log) : base(log)
        {
        }

        protected ComboBox DepthComboBox
        {
            get { return DepthList; }
        }

        protected ComboBox ValueTypeComboBox
        {
            get { return CaseList; }
        }

        protected ReadOnlyCollection<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> GraphValueTypeList
        {
            get { return YValueTypes; }
        }

        /// <summary>
        /// The control whose message loop queued changes are posted to.
        /// </summary>
        protected Control UiInvoker
        {
            get { return this; }
        }

        /// <summary>
        /// Redraws the graph, rescaling its axes first when asked.
        /// </summary>
        protected void UpdateGraph(bool autoScale)
        {
            if (autoScale)
                Autoscale();
            Graph.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // The base detaches the single-case graph; the multi-case graph this view attached is
            // detached here, while the log is still held.
            if (Log != null)
                Log.MultiCaseGraph.DetachFromGraph();
            base.Dispose(disposing);
        }
    }
}
