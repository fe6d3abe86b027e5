/*
 * Presents a multi-log graph model in a view and keeps the two in step. The constructor wires the
 * view's events, turns off several of the graph's user permissions, builds the fixed detector list
 * and binds PrintAllowed to whether any log is loaded. Assigning MultiLogGraph moves the graph and
 * the log-change subscription from the old model to the new one and refreshes the view. After
 * that, changes in the view (peak alignment, selected detector) are pushed into the model, and
 * changes to the model's logs refresh the detector list and the graph's visibility.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

using Fennoro.Log.Data;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;
// The readable names of this presenter are the built framework's: the presenter roles (view and
// name, the graph with autoscale, printing), the multi-log view and graph, the detectors (the
// value types of the MIP response columns), the container, the context-menu entry and the graphs.
using ILogGraph = IXDAREN.PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM;
using IPrintable = OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO;
using IContent = IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK;
using View = IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD;
using MultiLogGraphView = GARRARIX.LCPGHJODLNNIGJCFKKKDINMBFGNNOEDEFLGO;
using IMultiLogGraph = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.EPNOAFAJMAJBLIFDOAAJIPJBLIDFNGGJGLKD;
using Detector = DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ;
using DetectorCatalog = DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB;
using CommandRegistry = Unity.IUnityContainer;
using ContextMenuItem = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA;
using GraphContextMenuArgs = MELTALIO.IGraphContext;
using Graph = MELTALIO.JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF;
using IBindingContext = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC;

namespace Fennoro.Apps.DisplayLog.Results.Graphs {
    /// <summary>
    /// Displays a graph of multiple MipResponseGraphs.
    /// </summary>
    // The framework's scalable content (Autoscale, OrientationChangeAllowed) is IContent's role here.
    public class MultiLogGraphContent : ILogGraph, IPrintable, IContent, IDisposable, GARRARIX.IMultiLogPresenter {
        /// <summary>
        /// Fixed order of the candidate detector column types; Detectors follows this order, so the
        /// view lists them Det1 to Det4.
        /// </summary>
        private static readonly IList<ColumnType> DisplayTypes = new List<ColumnType>() {
            ColumnType.Det1,
            ColumnType.Det2,
            ColumnType.Det3,
            ColumnType.Det4
        }.AsReadOnly();
        private readonly MultiLogGraphView LogView;
        private readonly AddLogCommand AddLogCommand;
        /// <summary>
        /// Built once in the constructor and never rebuilt, so a change to the catalog afterwards
        /// is not picked up.
        /// </summary>
        private readonly IList<Detector> Detectors;
        private IMultiLogGraph _multiLogGraph = null;
        private readonly DetectorCatalog DetectorCatalog;
        private readonly CommandRegistry CommandRegistry;
        /// <summary>
        /// Bound value that is true exactly when the current model holds at least one log.
        /// </summary>
        private readonly COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> _PrintAllowed;
        private bool _isDisposed;
        public event EventHandler PrintAllowedChanged;
        public bool PrintAllowed { get { return _PrintAllowed.Value; } }
        protected virtual void OnPrintAllowedChanged() {
            PrintAllowedChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only view, commandRegistry and detectorCatalog are checked for null; any of the three
        /// being null throws before anything is wired.
        /// </summary>
        public MultiLogGraphContent(MultiLogGraphView view, CommandRegistry commandRegistry, DetectorCatalog detectorCatalog, IBindingContext bindingContext) {
            if (view == null || commandRegistry == null || detectorCatalog == null) {
                throw new ArgumentNullException();
            }
            this.CommandRegistry = commandRegistry;
            this.LogView = view;
            // The command comes from the container; its Logs is set each time a model is assigned
            // or cleared.
            this.AddLogCommand = this.CommandRegistry.Resolve<AddLogCommand>();
            this.DetectorCatalog = detectorCatalog;
            // Each display type is mapped through the catalog once; the view is later offered only
            // those the current logs allow.
            this.Detectors = DisplayTypes.Select(GetDetector).ToList().AsReadOnly();
            this.LogView.Graph.VisibleChanged += Graph_VisibleChanged;
            this.LogView.InitGraphContextMenuHandler(AppendMenuItems);
            // The graph is fixed for this content: no graph or log type changes and no axis range
            // or scale changes. (The graph engine keeps no per-graph tool permissions: zoom and
            // pan are mouse modes the window's mouse-mode commands switch.)
            this.LogView.Graph.UserPermissions.JOHCEADECIHNCALPEMLFHMNMLPOOEHIIANCO = false;
            this.LogView.Graph.UserPermissions.BMAJFPENMNFLOKOMODHOFEPEGDMAEHCCEIAD = false;
            this.LogView.Graph.UserPermissions.LGOOFCBMLHKBCAHDGJGBIAGCOBGBCODNMLPP().IPEBBLIKFIJFNNJKJMFKBFKBOIIBPACOGMLJ = false;
            this.LogView.Graph.UserPermissions.LGOOFCBMLHKBCAHDGJGBIAGCOBGBCODNMLPP().FBEIBFBMAGKMINDIHHHJNGBLMAAEHFLJEIBB = false;
            this.LogView.Graph.UserPermissions.KDKPEIKKFKMMFIBJIBPGFNLOHMIBBBFOIOJA().IPEBBLIKFIJFNNJKJMFKBFKBOIIBPACOGMLJ = false;
            this.LogView.Graph.UserPermissions.KDKPEIKKFKMMFIBJIBPGFNLOHMIBBBFOIOJA().FBEIBFBMAGKMINDIHHHJNGBLMAAEHFLJEIBB = false;
            // These handlers do nothing until MultiLogGraph is assigned, because each one checks
            // it for null.
            this.LogView.SelectedDetectorChanged += View_SelectedDetectorChanged;
            this.LogView.PeaksAlignedChanged += View_PeaksAlignedChanged;
            this.LogView.ClearButton.Click += ClearButton_Click;
            this.LogView.InitAddLogCommand(this.AddLogCommand);
            // Converts the log count to a bool, so 0 logs gives false and 3 logs gives true. When
            // SubscribePrintAllowed is called with the bound value, it hooks ValueChanged so that
            // later changes raise PrintAllowedChanged.
            this._PrintAllowed = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL(
                ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>, int, bool>(
                    KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<bool>(bindingContext)
                        .From(() => MultiLogGraph.Logs.Count)
                        .WithConversion(x => x > 0)),
                SubscribePrintAllowed);
        }

        /// <summary>
        /// Lazy iterator: nothing runs until the menu enumerates it, and it adds no item when the
        /// click did not hit a line.
        /// </summary>
        private IEnumerable<ContextMenuItem> AppendMenuItems(GraphContextMenuArgs args) {
            if (args.GetLine() == null) { yield break; }
            // Relies on graph lines and logs sharing indices: the line at index 2 of GraphLines
            // yields the menu item for Logs[2].
            yield return CommandRegistry.Resolve<LogMenuItemFactory>()
                .CreateFor(MultiLogGraph.Logs[LogView.Graph.GraphLines.IndexOf(args.GetLine())]);
        }

        public IMultiLogGraph MultiLogGraph {
            get {
                return _multiLogGraph;
            }
            // Assigning the same instance returns early, so neither re-attachment nor
            // MultiLogGraphChanged happens.
            set {
                if (value == this._multiLogGraph) { return; }
                // The old model is unsubscribed and detached first, so its log changes no longer
                // touch the view and it no longer draws on this graph.
                if (_multiLogGraph != null) {
                    this._multiLogGraph.Logs.ItemsChanged -= Logs_ItemsChanged;
                    this._multiLogGraph.DetachFromGraph();
                }
                this._multiLogGraph = value;
                if (_multiLogGraph != null) {
                    this._multiLogGraph.AttachToGraph(LogView.Graph);
                    this._multiLogGraph.Logs.ItemsChanged += Logs_ItemsChanged;
                    LogView.PeaksAligned = value.PeaksAligned;
                    // The filter is lazy and reads the model on each enumeration, and the handler
                    // below reassigns it after every change to the logs.
                    LogView.Detectors = this.Detectors.Where(x => this._multiLogGraph.Logs.ValueTypeIsAllowed(x));
                    AddLogCommand.Logs = this._multiLogGraph.Logs;
                    // An empty model hides the graph; the visibility change then raises
                    // ContentVisibleChanged through Graph_VisibleChanged.
                    LogView.Graph.Visible = this._multiLogGraph.Logs.Count > 0;
                } else {
                    // Clearing the model also detaches the command from any log collection and
                    // hides the graph.
                    AddLogCommand.Logs = null;
                    LogView.Graph.Visible = false;
                }
                OnMultiLogGraphChanged();
            }
        }
        public event EventHandler MultiLogGraphChanged;
        protected virtual void OnMultiLogGraphChanged() {
            MultiLogGraphChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Subscribed only while a model is set, which is why _multiLogGraph is read without a
        /// check. Example: removing the last log makes Count 0 and hides the graph.
        /// </summary>
        private void Logs_ItemsChanged(object sender, NotifyCollectionChangedEventArgs e) 
        {
            LogView.Detectors = Detectors.Where(x => _multiLogGraph.Logs.ValueTypeIsAllowed(x));
            LogView.Graph.Visible = _multiLogGraph.Logs.Count > 0;
        }
        /// <summary>
        /// Copies the view's checkbox state into the model; the model's own value is pushed into
        /// the view only when it is assigned.
        /// </summary>
        private void View_PeaksAlignedChanged(object sender, EventArgs e) {
            if (MultiLogGraph != null) {
                MultiLogGraph.PeaksAligned = LogView.PeaksAligned;
            }
        }
        /// <summary>
        /// The view's current selection becomes the model's value type, which chooses the detector
        /// column to plot.
        /// </summary>
        private void View_SelectedDetectorChanged(object sender, EventArgs e) {
            if (MultiLogGraph != null) {
                MultiLogGraph.ValueType = LogView.SelectedDetector;
            }
        }
        public MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA Graph {
            get {
                return LogView.Graph;
            }
        }
        public void Dispose() {
            Dispose(true);
        }
        ~MultiLogGraphContent() {
            Dispose(false);
        }
        /// <summary>
        /// The _isDisposed flag makes repeated calls harmless. The current model is detached and
        /// the view is disposed on both the Dispose and the finalizer path.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (this._isDisposed) { return; }
            this.MultiLogGraph?.DetachFromGraph();
            this.LogView.Dispose();
            this._isDisposed = true;
            if (disposing) {
                // Only an explicit Dispose suppresses the finalizer; once the finalizer is
                // running, there is nothing left to suppress.
                GC.SuppressFinalize(this);
            }
        }
        public void Autoscale() {
            Graph.AutoScale();
        }
        /// <summary>
        /// Gets whether or not this LogGraph can change orientations.
        /// </summary>
        public bool OrientationChangeAllowed { get { return false; } }
        /// <summary>
        /// The explicit interface member returns the same LogView.Graph object as the public Graph
        /// property, typed as Graph.
        /// </summary>
        Graph IContent.Graph { get { return LogView.Graph; } }

        /// <summary>
        /// Gets whether or not this content is visible.
        /// </summary>
        public bool ContentVisible { get { return Graph.Visible; } }

        /// <summary>
        /// Event triggered when content visibility has changed.
        /// </summary>
        public event EventHandler ContentVisibleChanged;
        protected virtual void OnContentVisibleChanged() {
            ContentVisibleChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Relays the graph's own visibility change as this content's ContentVisibleChanged, so
        /// ContentVisible and the event agree.
        /// </summary>
        private void Graph_VisibleChanged(object sender, EventArgs e) {
            OnContentVisibleChanged();
        }

        /// <summary>
        /// Clearing the logs raises ItemsChanged, which hides the graph and drops PrintAllowed to
        /// false; the button hides itself afterwards.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            _multiLogGraph.Logs.Clear();
            LogView.ClearButton.Visible = false;
        }

        /// <summary>
        /// Receives the bound value so that PrintAllowed_ValueChanged is hooked to it.
        /// </summary>
        private void SubscribePrintAllowed(COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> bv) {
            bv.ValueChanged += PrintAllowed_ValueChanged;
        }

        private void PrintAllowed_ValueChanged(object sender, EventArgs e) {
            OnPrintAllowedChanged();
        }

        public string Name {
            get {
                return StringTable.Lookup(28724);
            }
        }

        /// <summary>
        /// Gets the View for this ILogGraph
        /// </summary>
        public View View {
            get { return LogView; }
        }

        public PrintType PrintType { get { return PrintType.MipResponseMultiLog; } }

        /// <summary>
        /// Looks up the catalog entry for one column type; called once per DisplayTypes entry
        /// during construction.
        /// </summary>
        private Detector GetDetector(ColumnType x) {
            return DetectorCatalog.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[x];
        }
    }
}
