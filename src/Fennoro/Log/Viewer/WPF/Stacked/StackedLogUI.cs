/*
 * Two menu actions built on StackedLogAction. ShowStackedLogGraphAction holds a current stacked
 * log graph and listens to three of its change events. Whenever the graph, its layout or its
 * secondary log changes, it raises the can-execute notification. Execute hands the graph to the
 * window factory, but only while that graph has a non-null Graph. AnalyzeSubsetOrig is an abstract
 * base: a subclass calls Initialize once to store a graph, optional graph info and a top-level
 * layer count, and the caption comes from that info.
 */
using System;
using System.Linq;
using Fennoro.Log.Graph;
using Fennoro.Log.Stacked;
using StackedLogAction = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MenuCommandBase;
using DefaultGraphInfo = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
using IDefaultGraph = Fennoro.Log.Graph.ILogStackedGraph;

namespace Fennoro.Log.Viewer.WPF.Stacked
{
    public class ShowStackedLogGraphAction : StackedLogAction, IDisposable, CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.NGCHJHILOMCOHLMOEPHANLOFILNOJFDEHIEN
    {
        private readonly StackedLogViewWindowFactory windowFactory;
        private readonly StackedLogViewWindow view;
        private bool disposed;
        /// <summary>
        /// Starts null, so CanExecute is false until LogGraph is set.
        /// </summary>
        private ILogStackedGraph logGraph;
        
        public ShowStackedLogGraphAction(StackedLogViewWindow view, 
            StackedLogViewWindowFactory windowFactory)
        {
            // P A R A M E T E R   C H E C K S
            if (view == null || windowFactory == null)
            {
                throw new ArgumentNullException();
            }

            this.view = view;
            this.windowFactory = windowFactory;
        }

        public ILogStackedGraph LogGraph
        {
            get
            {
                if (disposed)
                {
                    throw new ObjectDisposedException("ShowStackedLogGraphAction");
                }
                return logGraph;
            }
            set
            {
                if (disposed)
                {
                    throw new ObjectDisposedException("ShowStackedLogGraphAction");
                }
                // Assigning the same reference returns here, so the three handlers are never
                // attached twice.
                if (value == logGraph)
                {
                    return;
                }

                // This is true only when the graph-with-layout state flips. For example, old null
                // and new with a non-null Graph gives false versus true, so it notifies; two
                // graphs that both have a Graph give no notification. It is computed before the
                // swap because it needs the old value.
                var notify = HasGraphWithLayout(logGraph) ? !HasGraphWithLayout(value) : HasGraphWithLayout(value);
                // Detaching from the old graph stops its events from reaching this action.
                if (logGraph != null)
                {
                    logGraph.GraphLayoutChanged -= OnGraphLayoutChanged;
                    logGraph.SecondaryLogChanged -= OnSecondaryLogChanged;
                    logGraph.GraphChanged -= OnGraphChanged;
                }
                logGraph = value;
                if (logGraph != null)
                {
                    logGraph.GraphLayoutChanged += OnGraphLayoutChanged;
                    logGraph.SecondaryLogChanged += OnSecondaryLogChanged;
                    logGraph.GraphChanged += OnGraphChanged;
                }
                if (notify)
                {
                    OnCanExecuteChanged();
                }
            }
        }

        /// <summary>
        /// All three handlers only re-raise the can-execute notification and do nothing once
        /// disposed.
        /// </summary>
        private void OnGraphChanged(object sender, EventArgs e)
        {
            if (!disposed)
            {
                OnCanExecuteChanged();
            }
        }

        private void OnSecondaryLogChanged(object sender, EventArgs e)
        {
            if (!disposed)
            {
                OnCanExecuteChanged();
            }
        }

        private void OnGraphLayoutChanged(object sender, EventArgs e)
        {
            if (!disposed)
            {
                OnCanExecuteChanged();
            }
        }

        /// <summary>
        /// Checking CanExecute again makes a call with no graph, or a graph whose Graph is null, a
        /// silent no-op rather than an error.
        /// </summary>
        public override void Execute()
        {
            if (disposed)
            {
                throw new ObjectDisposedException("ShowStackedLogGraphAction");
            }
            // I M P L E M E N T A T I O N
            if (this.CanExecute)
            {
                this.windowFactory.Show(LogGraph);
            }
        }



        public override bool CanExecute
        {
            get
            {
                if (disposed)
                {
                    throw new ObjectDisposedException("ShowStackedLogGraphAction");
                }
                // P R E C O N D I T I O N   C H E C K S
                return HasGraphWithLayout(logGraph);
            }
        }

        /// <summary>
        /// The parameter hides the field on purpose, so the same test serves both the old and the
        /// new value in the LogGraph setter.
        /// </summary>
        private bool HasGraphWithLayout(ILogStackedGraph logGraph)
        {
            return logGraph != null && logGraph.Graph != null;
        }

        public override string Caption
        {
            get { return "&Log Graph..."; }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        ~ShowStackedLogGraphAction()
        {
            Dispose(false);
        }

        /// <summary>
        /// A second call returns at once. The flag is set before the field is cleared, so the
        /// handlers ignore any later events. SuppressFinalize runs only on the explicit Dispose
        /// path, which keeps the finalizer from running afterwards.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            disposed = true;

            logGraph = null;
            
            if (disposing)
            {
                GC.SuppressFinalize(this);
            }
        }
    }
    
    /// <summary>
    /// Subclasses must call Initialize before LogGraph, GraphInfo or NumTopLevelLayers hold
    /// anything; until then they are null, null and zero.
    /// </summary>
    public abstract class AnalyzeSubsetOrig : StackedLogAction
    {
        private bool initialized;
        private ILogStackedGraph logGraph;
        private DefaultGraphInfo graphInfo;
        private int numTopLevelLayers;

        
        protected void Initialize(ILogStackedGraph logGraph, DefaultGraphInfo graphInfo, 
            int numTopLevelLayers)
        {
            if (logGraph == null)
            {
                throw new ArgumentNullException();
            }
            // The count must index an existing layout layer: a three-layer layout accepts 0, 1 or
            // 2. GraphLayout is enumerated once for the count.
            if (numTopLevelLayers < 0 || numTopLevelLayers >= logGraph.GraphLayout.Count())
            {
                throw new ArgumentOutOfRangeException();
            }
            // A null graphInfo is allowed; a non-null one must be a layer of the graph.
            if (graphInfo != null &&
                !DefaultGraphInfoExtensions.HasLayer(graphInfo, (IDefaultGraph) logGraph))
            {
                throw new ArgumentException();
            }
            // The argument checks run before this one, so a second call with bad arguments throws
            // an argument exception rather than InvalidOperationException.
            if (initialized)
            {
                throw new InvalidOperationException();
            }
            initialized = true;
            this.logGraph = logGraph;
            this.graphInfo = graphInfo;
            this.numTopLevelLayers = numTopLevelLayers;
        }

        protected DefaultGraphInfo GraphInfo
        {
            get { return graphInfo; }
        }

        protected ILogStackedGraph LogGraph
        {
            get { return logGraph; }
        }

        protected int NumTopLevelLayers
        {
            get { return numTopLevelLayers; }
        }


        public override string Caption
        {
            get
            {
                // With no graph info the caption is a fixed placeholder; otherwise the graph
                // supplies the title, with the info's own Name as the fallback.
                if (graphInfo == null)
                {
                    return "[undefined]";
                }
                if (logGraph != null)
                {
                    return logGraph.GetValueTypeTitle(graphInfo);
                }
                return graphInfo.Name;
            }
        }

        /// <summary>
        /// This is true even before Initialize.
        /// </summary>
        public override bool CanExecute
        {
            get { return true; }
        }
    }
}
