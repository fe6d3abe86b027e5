/*
 * Keeps a stacked line chart in step with an observable list of logs, pairing log i with sub-graph
 * i. Each sub-graph's first line plots the primary value type. An optional second line, drawn
 * against the alternate y axis, plots the alternate value type. Inserts, removals, swaps and
 * clears in the log list reshape the chart, and removals and swaps made on the chart are pushed
 * back into the log list. Three latches guard this two-way traffic: logsLatch wraps work that
 * starts at the log list, graphLatch wraps edits to the chart, and autoScaleLatch sequences
 * synchronized auto-scaling. The constructor subscribes to the logs and the unit source,
 * AttachToGraph binds a chart, and DetachFromGraph and Dispose remove those subscriptions again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    using AxisRange = MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA;
    using AxisUnitConverter = CALLETO.HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO;
    using GraphListEventArgs = ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<MELTALIO.IXYGraph>;
    using GraphProperties = GraphLayouts.StackedLineGraphSettings;
    using LogListEventArgs = ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>;
    using ValueTypeProvider = DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB;
    using ValueTypeSupport = DRARENEX.ODPFECJPCDDFOGKHFPABFDGFAKEODOLFFKBG;
    using ValueTypeTitleChangedEventArgs = DRARENEX.EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK;
    using ValueType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
    using XYGraph = MELTALIO.IXYGraph;
    using Log = DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG;
    using LatchResult = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN;
    using GraphPrimaryDataPointFactory = DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH;
    using IPlotDataGenerator = CALLETO.HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG;
    using ValueTypeChangedEventArgs = FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN;
    using UnitChangedEventArgs = DRARENEX.ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC;
    using GraphLine = MELTALIO.IGraphLine;
    using IGraphLines = MELTALIO.IGraphLineCollection;
    using CombustionPhase = EBJBEKEHDHNJACMBKHILCCDKHLNFECGHAOHB;

    /// <summary>
    /// Every handler indexes Graph and Logs with the same position, so the code relies on both
    /// lists having the same length and order once a mirrored change has completed.
    /// </summary>
    public class OMHOEGBFKBGDLMJENFOFFPDAPGGBMFJEGGCL : DLCDHKEPMGBINHDCHPEBBLIAHDKGIGCCDCII, HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO, IDisposable
    {
        /// <summary>
        /// The log list passed in by the caller; its events drive most of the updates here.
        /// </summary>
        private readonly GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<Log> logs;
        /// <summary>
        /// Each latch is its own instance from latchFactory, so suspending one does not suspend the
        /// other two.
        /// </summary>
        private readonly LatchResult logsLatch;
        private readonly LatchResult graphLatch;
        private readonly LatchResult autoScaleLatch;
        private readonly GraphPrimaryDataPointFactory primaryDataPointFactory;
        private readonly ValueTypeProvider valueTypeProvider;
        private readonly IPlotDataGenerator plotDataGenerator;
        /// <summary>
        /// Null while no chart is bound; most handlers return early in that case.
        /// </summary>
        private IStackedLineGraph attachedGraph;
        /// <summary>
        /// May hold a type that was never checked against the logs, because the setter stores any
        /// value while the list is empty.
        /// </summary>
        private ValueType priValueType;
        /// <summary>
        /// Backing delegate for PriValueTypeChanged, replaced only through the compare-exchange
        /// loops in the event accessors.
        /// </summary>
        private EventHandler priValueTypeChanged;
        private ValueType altValueType;
        private EventHandler altValueTypeChanged;
        /// <summary>
        /// Created on the first attach and re-attached to every later chart, so its settings carry
        /// over from chart to chart.
        /// </summary>
        private GraphProperties graphProperties;
        /// <summary>
        /// Built from the first primary line ever created and then attached to each primary line
        /// added later; it is shared by all sub-graphs.
        /// </summary>
        private GraphLineProperties priLineProperties;
        /// <summary>
        /// Same sharing as priLineProperties, but for the lines at index 1 that use the alternate y
        /// axis.
        /// </summary>
        private GraphLineProperties altLineProperties;
        /// <summary>
        /// When true, auto-scaling and manual range changes give the y axes of all sub-graphs one
        /// common range.
        /// </summary>
        private bool yAxesSynched;
        private EventHandler yAxesSynchedChanged;

        /// <summary>
        /// No chart is bound after construction; AttachToGraph must be called before any graph work
        /// happens, and log events arriving earlier only touch the stored value types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OMHOEGBFKBGDLMJENFOFFPDAPGGBMFJEGGCL(GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<Log> logList, Func<LatchResult> latchFactory, GraphPrimaryDataPointFactory primaryDataPointFactory, ValueTypeProvider valueTypeProvider, IPlotDataGenerator plotDataGenerator)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            this.plotDataGenerator = plotDataGenerator;
            this.valueTypeProvider = valueTypeProvider;
            this.primaryDataPointFactory = primaryDataPointFactory;
            // Three separate calls give three independent latches; sharing one instance would make
            // log-side and graph-side guards block each other.
            this.logsLatch = latchFactory();
            this.graphLatch = latchFactory();
            this.autoScaleLatch = latchFactory();
            logs = logList;
            // Handlers are attached here and detached again in Dispose.
            this.primaryDataPointFactory.UnitChanged += OnUnitChanged;
            Logs.ItemsSwapped += OnItemsSwap;
            Logs.Cleared += OnClearLogs;
            Logs.ItemRemoved += OnItemRemoved;
            Logs.ItemInserted += OnItemInserted;
            Logs.AllowedValueTypesChanged += OnAllowedValueTypesChanged;
            Logs.ValueTypeTitleChanged += OnValueTypeTitleChanged;
            Logs.ValueTypeChanged += OnValueTypeChanged;
            Logs.SecondaryLogChanged += OnSecondaryLogChanged;
        }

        public IStackedLineGraph Graph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return attachedGraph; }
        }

        public GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<Log> Logs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return logs; }
        }

        MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO.Graph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK)attachedGraph; }
        }

        /// <summary>
        /// The setter works through four cases. An equal value does nothing. With an empty log list
        /// the value is stored without any check or event. A type the logs do not allow throws
        /// ArgumentException before any state changes. Otherwise the field is updated, every
        /// sub-graph is rebuilt, the chart is auto-scaled once, and the event is raised last.
        /// </summary>
        public ValueType PriValueType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return priValueType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == priValueType)
                    return;
                if (Logs.Count == 0)
                {
                    priValueType = value;
                    return;
                }
                if (!Logs.ValueTypeIsAllowed(value))
                    throw new ArgumentException("ValueType is not allowed on this yaxis.");
                priValueType = value;
                if (Graph != null)
                {
                    for (int i = 0; i < Logs.Count; ++i)
                    {
                        // Passing false skips the per-graph ScaleGraph, so one AutoScale of the
                        // whole chart follows the loop.
                        UpdateGraph(Graph[i], (Log)Logs[i], false);
                    }
                    Graph.AutoScale();
                }
                OnPriValueTypeChanged();
            }
        }

        /// <summary>
        /// Lock-free add and remove: each accessor builds a new combined delegate and publishes it
        /// only if the field still holds the delegate it started from.
        /// </summary>
        public event EventHandler PriValueTypeChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler h = priValueTypeChanged;
                EventHandler h2;
                do
                {
                    h2 = h;
                    EventHandler h3 = (EventHandler)Delegate.Combine(h2, value);
                    // CompareExchange returns the value it found; if that differs from h2, another
                    // thread changed the field in between, and the loop retries with the newer
                    // delegate.
                    h = Interlocked.CompareExchange(ref priValueTypeChanged, h3, h2);
                }
                while (h != h2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler h = priValueTypeChanged;
                EventHandler h2;
                do
                {
                    h2 = h;
                    // Same retry loop as add, with Delegate.Remove; removing a handler that was
                    // never added leaves the delegate unchanged.
                    EventHandler h3 = (EventHandler)Delegate.Remove(h2, value);
                    h = Interlocked.CompareExchange(ref priValueTypeChanged, h3, h2);
                }
                while (h != h2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPriValueTypeChanged()
        {
            // The delegate is copied to a local first, so a concurrent unsubscribe between the
            // null check and the call cannot leave a null delegate to invoke.
            var handler = priValueTypeChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Works like PriValueType, except that null is a valid value meaning no alternate line,
        /// and the allowed-type check is skipped for null.
        /// </summary>
        public ValueType AltValueType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return altValueType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (value == altValueType)
                    return;
                if (Logs.Count == 0)
                {
                    altValueType = value;
                    return;
                }
                if (value != null && !Logs.ValueTypeIsAllowed(value))
                    throw new ArgumentException("ValueType is not allowed on this yaxis.");
                altValueType = value;
                if (Graph != null)
                {
                    for (int i = 0; i < Logs.Count; ++i)
                    {
                        XYGraph item = Graph[i];
                        UpdateGraph(item, (Log)Logs[i], false);
                        // This runs after UpdateGraph, which hides the axis unless the alternate
                        // line is plotted for that log. The final visibility therefore follows
                        // only whether an alternate type is set at all.
                        item.AltYAxis.Visible = value != null;
                    }
                    Graph.AutoScale();
                }
                OnAltValueTypeChanged();
            }
        }

        public event EventHandler AltValueTypeChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler h = altValueTypeChanged;
                EventHandler h2;
                do
                {
                    h2 = h;
                    EventHandler h3 = (EventHandler)Delegate.Combine(h2, value);
                    h = Interlocked.CompareExchange(ref altValueTypeChanged, h3, h2);
                }
                while (h != h2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler h = altValueTypeChanged;
                EventHandler h2;
                do
                {
                    h2 = h;
                    EventHandler h3 = (EventHandler)Delegate.Remove(h2, value);
                    h = Interlocked.CompareExchange(ref altValueTypeChanged, h3, h2);
                }
                while (h != h2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnAltValueTypeChanged()
        {
            var handler = altValueTypeChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Toggling the flag starts an AutoScale, whose AutoScaling handler then chooses either the
        /// synchronized path or the chart's own scaling.
        /// </summary>
        public bool YAxesSynched
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return yAxesSynched; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (yAxesSynched == value)
                    return;
                yAxesSynched = value;
                if (Graph != null)
                {
                    Graph.AutoScale();
                }
                OnYAxesSynchedChanged();
            }
        }

        public event EventHandler YAxesSynchedChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler h = yAxesSynchedChanged;
                EventHandler h2;
                do
                {
                    h2 = h;
                    EventHandler h3 = (EventHandler)Delegate.Combine(h2, value);
                    h = Interlocked.CompareExchange(ref yAxesSynchedChanged, h3, h2);
                }
                while (h != h2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler h = yAxesSynchedChanged;
                EventHandler h2;
                do
                {
                    h2 = h;
                    EventHandler h3 = (EventHandler)Delegate.Remove(h2, value);
                    h = Interlocked.CompareExchange(ref yAxesSynchedChanged, h3, h2);
                }
                while (h != h2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnYAxesSynchedChanged()
        {
            var handler = yAxesSynchedChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Forwards with a cast; a chart that is not an IStackedLineGraph causes an
        /// InvalidCastException here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO.AttachToGraph(MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK graph)
        {
            AttachToGraph((IStackedLineGraph)graph);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AttachToGraph(IStackedLineGraph graph)
        {
            // The depth value type supplies the x-axis title and unit further down.
            ValueType parameterType = valueTypeProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Depth];
            bool propertiesCreated = false;
            if (Graph != null)
            {
                // Any previous chart is detached first, so its events stop reaching this object
                // before the new chart is bound.
                DetachFromGraph();
            }
            // The chart is cleared before the Clearing handler is subscribed, so this clear does
            // not run DetachAllGraphs.
            graph.Clear();
            if (graphProperties == null)
            {
                // The first attach creates the properties from the chart; later attaches reuse the
                // same object and re-bind it with false.
                graphProperties =
                    new GraphProperties(graph);
                propertiesCreated = true;
            }
            else
            {
                graphProperties.AttachToGraph(graph, false);
            }
            attachedGraph = graph;
            graph.AutoScaling += OnGraphAutoScaling;
            graph.AutoScaled += OnGraphAutoScaled;
            if (Logs.Count > 0)
            {
                for (int i = 0; i < Logs.Count; ++i)
                {
                    // Existing sub-graphs are reused by index and missing ones are added.
                    // GraphAdded is subscribed only after this loop, so these additions never
                    // reach OnGraphAdded, which throws.
                    XYGraph item = graph.Count > i ? graph[i] : graph.AddGraph();
                    UpdateGraph(item, Logs[i], false);
                    if (propertiesCreated)
                    {
                        // Only on a first attach; on later attaches the axis keeps whatever
                        // visibility UpdateGraph gave it.
                        graph[i].AltYAxis.Visible = AltValueType != null;
                    }
                    item.YAxis.RangeChanged += OnAxisRangeChanged;
                    item.AltYAxis.RangeChanged += OnAxisRangeChanged;
                }
            }
            graph.Clearing += OnGraphClearing;
            graph.GraphRemoved += OnGraphRemoved;
            graph.GraphsSwapped += OnGraphsSwapped;
            graph.GraphAdded += OnGraphAdded;
            // Uses the first log's title for the depth type when logs exist, and otherwise falls
            // back to the type's own name.
            graph.XAxis.Text = Logs.Count > 0 ?
                Logs[0].GetValueTypeTitle(parameterType) : parameterType.Name;
            graph.XAxis.UnitText = primaryDataPointFactory.GetUnit(parameterType).Symbol;
            if (Logs.Count > 0)
            {
                // With no logs there is nothing to fit, so auto-scaling is skipped.
                graph.AutoScale();
            }
        }

        /// <summary>
        /// Does nothing when no chart is bound. Otherwise it removes every handler this class added
        /// to the chart and its sub-graphs, then forgets the chart. The sub-graphs themselves stay
        /// on the chart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DetachFromGraph()
        {
            if (Graph == null)
                return;
            // graphProperties is non-null here, because AttachToGraph creates it before it sets
            // attachedGraph.
            graphProperties.DetachFromGraph();
            if (priLineProperties != null)
            {
                priLineProperties.DetachFromAllGraphLines();
            }
            foreach (XYGraph graph in Graph)
            {
                graph.YAxis.RangeChanged -= OnAxisRangeChanged;
                graph.AltYAxis.RangeChanged -= OnAxisRangeChanged;
                graph.ElevationModeChanged -= OnElevationModeChanged;
                graph.LogScaleChanged -= OnLogScaleChanged;
            }
            Graph.AutoScaling -= OnGraphAutoScaling;
            Graph.AutoScaled -= OnGraphAutoScaled;
            Graph.Clearing -= OnGraphClearing;
            Graph.GraphRemoved -= OnGraphRemoved;
            Graph.GraphsSwapped -= OnGraphsSwapped;
            Graph.GraphAdded -= OnGraphAdded;
            attachedGraph = null;
        }

        /// <summary>
        /// Rebuilds every sub-graph from its log through logsLatch, the same guard the log-list
        /// handlers use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update()
        {
            logsLatch.OnSuspendedRunOrLatch(UpdateAllGraphs);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemInserted(object sender, LogListEventArgs e)
        {
            // Log-side changes reach the chart under graphLatch.OnSuspend, and the graph-side
            // handlers mirror their changes back under logsLatch.OnSuspend. This pairing keeps a
            // change made on one side from being replayed by the other side's handler.
            logsLatch.OnSuspendedRunOrLatch(() =>
            {
                bool priChanged = false;
                bool altChanged = false;
                Log newLog = Logs[e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE()];
                // When the inserted log is the only one, the allowed types now come from it alone.
                // The primary type falls back to the first type of the log's general type, and an
                // alternate type that is no longer allowed is dropped.
                if (Logs.Count == 1)
                {
                    if (!Logs.ValueTypeIsAllowed(priValueType))
                    {
                        // The fields are set directly rather than through the setters, which would
                        // throw or rebuild too early; the matching events are raised at the end
                        // instead.
                        priValueType =
                            valueTypeProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[newLog.LogTypeGeneral.MNFBLDCBGLPNFPMKPOLFPPENGBBOPCGGNKIJ()[0]];
                        priChanged = true;
                    }
                    if (altValueType != null &&
                        !Logs.ValueTypeIsAllowed(altValueType))
                    {
                        altValueType = null;
                        altChanged = true;
                    }

                    if (Graph != null)
                    {
                        // The chart is emptied and the line names are refreshed before the new
                        // sub-graph is added, so the only log gets a fresh chart.
                        graphLatch.OnSuspend(
                            () =>
                            {
                                Graph.Clear();
                                UpdateGraphLineNames();
                            });
                    }
                }
                if (Graph != null)
                {
                    graphLatch.OnSuspend(
                        () =>
                        {
                            // AddGraph appends at the end, and the loop swaps it down to the
                            // inserted index. With 4 sub-graphs and an insert at index 1, the new
                            // one starts at 4 and is swapped (4,3), (3,2), (2,1). The first
                            // argument reads i before the second argument decrements it.
                            XYGraph newGraph = Graph.AddGraph();
                            int i = Graph.Count - 1;
                            // The shared x maximum is saved so that a shorter new log cannot
                            // shrink the x axis of the existing sub-graphs. It is restored only
                            // when there is more than one sub-graph.
                            float xMax = Graph.XAxis.Max;
                            while (i > e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE())
                            {
                                Graph.Swap(i, i = i - 1);
                            }
                            // This overload scales, so ScaleGraph fits the new sub-graph against
                            // the ranges already on the chart.
                            UpdateGraph(newGraph, newLog);
                            if (Graph.Count > 1 && Graph.XAxis.Max < xMax)
                            {
                                Graph.XAxis.Max = xMax;
                            }
                            newGraph.AltYAxis.Visible = AltValueType != null;
                            newGraph.YAxis.RangeChanged += OnAxisRangeChanged;
                            newGraph.AltYAxis.RangeChanged += OnAxisRangeChanged;
                            newGraph.ElevationModeChanged += OnElevationModeChanged;
                            newGraph.LogScaleChanged += OnLogScaleChanged;
                            // Logs that are combustion phases also get their static pressure node
                            // overlay drawn onto the new sub-graph.
                            if (e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() is CombustionPhase)
                            {
                                (e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() as CombustionPhase).UpdateStaticPressureNodesOverlay(newGraph,
                                    priValueType, altValueType, null);
                            }
                        });
                }
                // The events fire after the chart work, so listeners see a chart that already
                // matches the new value types.
                if (priChanged)
                {
                    OnPriValueTypeChanged();
                }
                if (altChanged)
                {
                    OnAltValueTypeChanged();
                }
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnClearLogs(object sender, EventArgs e)
        {
            // ClearGraphs detaches every sub-graph's handlers and then clears the chart under the
            // graph latch.
            logsLatch.OnSuspendedRunOrLatch(ClearGraphs);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemsSwap(object sender, ListItemsSwappedEventArgs<Log> e)
        {
            logsLatch.OnSuspendedRunOrLatch(() =>
            {
                if (Graph == null)
                {
                    return;
                }
                // Mirrors the swap onto the chart; OnGraphsSwapped would mirror a chart swap back,
                // and the suspension keeps that from happening here.
                graphLatch.OnSuspend(() =>
                {
                    Graph.Swap(e.Index1, e.Index2);
                });
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnValueTypeTitleChanged(object sender, ValueTypeTitleChangedEventArgs e)
        {
            if (Graph == null)
                return;
            // Titles of other value types do not appear on the chart, so only a change to the
            // primary or alternate type renames the lines.
            if ((object)e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN() == PriValueType ||
                (object)e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN() == AltValueType)
            {
                UpdateGraphLineNames();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnValueTypeChanged(object sender, ValueTypeChangedEventArgs e)
        {
            logsLatch.OnSuspendedRunOrLatch(() =>
            {
                // A log switching away from a type that is not shown leaves the chart unaffected.
                // Otherwise only the sub-graph at that position is rebuilt and rescaled, and the x
                // maximum is kept from shrinking.
                if ((object)e.OldValueType != PriValueType &&
                    (object)e.OldValueType != AltValueType)
                    return;
                if (Graph == null)
                    return;
                float xMax = Graph.XAxis.Max;
                graphLatch.OnSuspend(() =>
                {
                    UpdateGraph(Graph[e.Position], (Log)Logs[e.Position]);
                });
                if (Graph.XAxis.Max < xMax)
                {
                    Graph.XAxis.Max = xMax;
                }
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnItemRemoved(object sender, LogListEventArgs e)
        {
            logsLatch.OnSuspendedRunOrLatch(() =>
            {
                if (Graph == null)
                {
                    return;
                }
                // The sub-graph's handlers are removed before it is taken off the chart. The
                // removal itself runs suspended, so OnGraphRemoved does not remove a second log.
                DetachGraph(Graph[e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE()]);
                graphLatch.OnSuspend(() =>
                {
                    Graph.RemoveAt(e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE());
                });
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAllowedValueTypesChanged(object sender, EventArgs e)
        {
            // Unlike OnItemInserted, this goes through the property setters, so the chart is
            // rebuilt and the change events fire. It uses the list's general log type for the
            // primary fallback.
            if (Logs.Count == 0)
            {
                return;
            }
            if (!Logs.ValueTypeIsAllowed(PriValueType))
            {
                PriValueType = valueTypeProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[
                    Logs.LogTypeGeneral.MNFBLDCBGLPNFPMKPOLFPPENGBBOPCGGNKIJ()[0]];
            }
            if (AltValueType != null && !Logs.ValueTypeIsAllowed(AltValueType))
            {
                AltValueType = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUnitChanged(object sender, UnitChangedEventArgs e)
        {
            // The whole update runs inside graphLatch.OnSuspend, so the axis and line changes it
            // makes are not handled as user edits.
            graphLatch.OnSuspend(() =>
            {
                if (Logs.Count == 0 || Graph == null)
                {
                    return;
                }
                bool unitsChanged = false;
                ValueType type = valueTypeProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Depth];
                // A depth unit change converts the shared x axis. Any relevant unit change then
                // leads to the per-graph loop, where a depth change also re-converts the y axes
                // and repopulates the lines.
                if (e.UnitHasChanged(type))
                {
                    unitsChanged = true;
                    AxisUnitConverter.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(Graph.XAxis, e.GetOldUnit(type), e.GetNewUnit(type));
                }
                if (e.UnitHasChanged(PriValueType) ||
                    AltValueType != null && e.UnitHasChanged(AltValueType))
                {
                    unitsChanged = true;
                }
                if (!unitsChanged)
                {
                    return;
                }
                // When the highest secondary log version carries the type, only logs that have a
                // secondary log are repopulated. Without such a version, every log is repopulated.
                bool priInSecLog = Logs.HighestSecLogVersion != null && Logs.HighestSecLogVersion.GetValueType(PriValueType);
                bool altInSecLog = Logs.HighestSecLogVersion != null && Logs.HighestSecLogVersion.GetValueType(AltValueType);
                for (int i = 0; i < Logs.Count; ++i)
                {
                    XYGraph graph = Graph[i];
                    if (e.UnitHasChanged(type) ||
                        e.UnitHasChanged(PriValueType))
                    {
                        AxisUnitConverter.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(graph.YAxis,
                            e.GetOldUnit(PriValueType), e.GetNewUnit(PriValueType));
                        if (!priInSecLog || Logs[i].SecondaryLog != null)
                        {
                            plotDataGenerator.PopulateGraphLine(graph.GraphLines[0], (Log)Logs[i],
                                PriValueType);
                        }
                    }
                    if (AltValueType != null &&
                        (e.UnitHasChanged(type) || e.UnitHasChanged(AltValueType)))
                    {
                        AxisUnitConverter.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(graph.AltYAxis,
                            e.GetOldUnit(AltValueType), e.GetNewUnit(AltValueType));
                        // The alternate line exists only when the alternate type was plotted for
                        // this log, so its absence is skipped rather than indexed.
                        if (graph.GraphLines.Count > 1)
                        {
                            if (!altInSecLog || Logs[i].SecondaryLog != null)
                            {
                                plotDataGenerator.PopulateGraphLine(graph.GraphLines[1],
                                    (Log)Logs[i], AltValueType);
                            }
                        }
                    }
                }
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSecondaryLogChanged(object sender, LogListEventArgs e)
        {
            if (Graph == null)
                return;
            // The sub-graph is rebuilt when the highest log version lacks either shown type. The x
            // maximum is preserved as in OnValueTypeChanged, and the rebuild is not wrapped in
            // logsLatch.
            if (!Logs.HighestLogVersion.GetValueType(PriValueType) ||
                !Logs.HighestLogVersion.GetValueType(AltValueType))
            {
                float xMax = Graph.XAxis.Max;
                graphLatch.OnSuspend(() =>
                {
                    int index = e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE();
                    UpdateGraph(Graph[index], (Log)Logs[index]);
                });
                if (Graph.XAxis.Max < xMax)
                {
                    Graph.XAxis.Max = xMax;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAxisRangeChanged(object sender, EventArgs e)
        {
            // Acts only on Axis senders and only while y axes are synchronized.
            Axis axis = sender as Axis;
            if (axis == null || !YAxesSynched)
                return;
            // The axis edits below run inside graphLatch.OnSuspend, the same latch the outer call
            // checks. The RangeChanged events they raise on other sub-graphs therefore do not
            // start another round of synchronizing.
            graphLatch.OnSuspendedRunOrLatch(() =>
            {
                autoScaleLatch.OnSuspendedRunOrLatch(() =>
                {
                    XYGraph graph = (object)axis.Parent as XYGraph;
                    graphLatch.OnSuspend(() =>
                    {
                        // A change on a secondary axis copies the owning sub-graph's primary range
                        // together with this axis. Any other change copies only the changed
                        // primary range.
                        if (graph != null && axis.Side == AxisSide.Secondary)
                        {
                            SyncAxes(graph.YAxis, axis);
                            return;
                        }
                        SyncAxes(axis, null);
                    });
                });
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGraphsSwapped(object sender, ListItemsSwappedEventArgs<XYGraph> e)
        {
            // Mirrors a swap made on the chart into the log list, under the log latch so
            // OnItemsSwap does not swap the chart again.
            graphLatch.OnSuspendedRunOrLatch(() =>
            {
                logsLatch.OnSuspend(() =>
                {
                    Logs.Swap(e.Index1, e.Index2);
                });
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGraphAutoScaling(object sender, CancelEventArgs e)
        {
            if (Graph.ElevationMode)
            {
                Graph.XAxis.Text = "";
            }
            else
            {
                Graph.XAxis.Text = "";
            }
            // Paint is suspended for the whole auto-scale. When axes are not synchronized, the
            // chart's own scaling continues and paint resumes in OnGraphAutoScaled. When they are,
            // the default scaling is cancelled, AutoScaleSynched runs instead, and paint resumes
            // right away.
            graphLatch.OnSuspendedRunOrLatch(() =>
            {
                Graph.SuspendPaint();
                if (!YAxesSynched)
                {
                    autoScaleLatch.LGHOOMMEOHPHAKLPJAINCGIEEIHCIGNCFGGM();
                    return;
                }
                autoScaleLatch.OnSuspend(AutoScaleSynched);
                e.Cancel = true;
                Graph.ResumePaint(true);
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGraphAutoScaled(object sender, EventArgs e)
        {
            // Pairs with OnGraphAutoScaling: it releases autoScaleLatch and resumes the paint
            // suspended there.
            graphLatch.OnSuspendedRunOrLatch(ResumeAfterAutoScale);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGraphClearing(object sender, EventArgs e)
        {
            // Removes this object's handlers from every sub-graph before the chart discards them.
            graphLatch.OnSuspendedRunOrLatch(DetachAllGraphs);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnElevationModeChanged(object sender, EventArgs e)
        {
            // Refreshes the combustion-phase overlays at each index after an elevation-mode
            // change, using the current value types.
            for (int i = 0; i < Graph.Count; ++i)
            {
                graphLatch.OnSuspend(() =>
                {
                    if (Logs[i] is CombustionPhase)
                    {
                        (Logs[i] as CombustionPhase).UpdateStaticPressureNodesOverlay(Graph[i],
                            priValueType, altValueType, null);
                    }
                });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLogScaleChanged(object sender, EventArgs e)
        {
            // Same overlay refresh as OnElevationModeChanged, triggered by a log-scale change.
            for (int i = 0; i < Graph.Count; ++i)
            {
                graphLatch.OnSuspend(() =>
                {
                    if (Logs[i] is CombustionPhase)
                    {
                        (Logs[i] as CombustionPhase).UpdateStaticPressureNodesOverlay(Graph[i],
                            priValueType, altValueType, null);
                    }
                });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGraphAdded(object sender, GraphListEventArgs e)
        {
            // Outside a suspended graph latch, adding a sub-graph to the chart directly raises
            // InvalidOperationException. Sub-graphs are added through the log list, which calls
            // AddGraph under suspension in OnItemInserted.
            graphLatch.OnSuspendedRunOrLatch(() =>
            {
                throw new InvalidOperationException();
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGraphRemoved(object sender, GraphListEventArgs e)
        {
            // A null graph in the event is ignored. Otherwise its handlers are detached and the
            // log at the same index is removed under the log latch, so OnItemRemoved does not
            // remove another sub-graph.
            XYGraph graph = e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF();
            if (graph == null)
                return;
            graphLatch.OnSuspendedRunOrLatch(() =>
            {
                DetachGraph(graph);
                logsLatch.OnSuspend(() =>
                {
                    Logs.RemoveAt(e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE());
                });
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DetachGraph(XYGraph graph)
        {
            // Requires priLineProperties to exist when the chart has line 0. It is created when a
            // chart first gets a line.
            if (graph.GraphLines.Count > 0)
            {
                priLineProperties.DetachFromGraphLine(graph.GraphLines[0]);
            }
            if (graph.GraphLines.Count > 1)
            {
                altLineProperties.DetachFromGraphLine(graph.GraphLines[1]);
            }
            graph.YAxis.RangeChanged -= OnAxisRangeChanged;
            graph.AltYAxis.RangeChanged -= OnAxisRangeChanged;
            graph.LogScaleChanged -= OnLogScaleChanged;
            graph.ElevationModeChanged -= OnElevationModeChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateGraph(XYGraph graph, Log log)
        {
            // Public-facing paths that add or change a single sub-graph use this overload, which
            // also rescales that sub-graph.
            UpdateGraph(graph, log, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateGraph(XYGraph graph, Log log, bool doLogTypeExtensions)
        {
            GraphLine graphLine = null;
            _ = log.SecondaryLog;
            bool priValueIsAllowed = ValueTypeSupport.CPAPHHOMMLADPJDCFJOADLCADPPPJOHEMEJF(PriValueType, log);
            bool altValueIsAllowed = (AltValueType != null) &&
                                     ValueTypeSupport.CPAPHHOMMLADPJDCFJOADLCADPPPJOHEMEJF(AltValueType, log);
            if (priValueIsAllowed)
            {
                // Log scale and elevation mode are copied from the parent chart only when the
                // primary type is plotted.
                graph.Logarithmic = graph.Parent.Logarithmic;
                graph.ElevationMode = graph.Parent.ElevationMode;
            }
            graph.YAxis.UnitText = primaryDataPointFactory.GetUnit(PriValueType).Symbol;
            SetYAxisText(graph, log.Name);
            graph.AltYAxis.Text = "";
            if (AltValueType != null)
            {
                graph.AltYAxis.UnitText = primaryDataPointFactory.GetUnit(AltValueType).Symbol;
            }
            // The axis is hidden first and shown again further down only when the alternate line
            // is actually plotted.
            graph.AltYAxis.Visible = false;
            graph.Text = log.Name;
            log.GetValueTypeTitle(PriValueType);
            if (priValueIsAllowed || altValueIsAllowed)
            {
                if (graph.GraphLines.Count == 0)
                {
                    graphLine = graph.GraphLines.Add();
                    if (priLineProperties == null)
                    {
                        priLineProperties =
                            new GraphLineProperties(graphLine);
                    }
                    else
                    {
                        priLineProperties.AttachToGraphLine(graphLine, false);
                    }
                }
                else
                {
                    graphLine = graph.GraphLines[0];
                }
                graphLine.Name = PriValueType.Name;
                if (priValueIsAllowed)
                {
                    plotDataGenerator.PopulateGraphLine(graphLine, log, PriValueType);
                }
                else
                {
                    graphLine.Clear();
                }
            }
            else if (graph.GraphLines.Count > 0)
            {
                // Neither type fits this log: each line is released from its shared properties
                // before the lines are removed.
                priLineProperties.DetachFromGraphLine(graph.GraphLines[0]);
                if (graph.GraphLines.Count > 1)
                {
                    altLineProperties.DetachFromGraphLine(graph.GraphLines[1]);
                }
                graph.GraphLines.Clear();
            }
            if (altValueIsAllowed)
            {
                if (graph.GraphLines.Count < 2)
                {
                    graphLine = graph.GraphLines.Add();
                    graphLine.UseAltY = true;
                    if (altLineProperties == null)
                    {
                        altLineProperties =
                            new GraphLineProperties(graphLine);
                        // The default colour is applied only when the alternate properties are
                        // first created from this line; later alternate lines are attached to
                        // those existing properties.
                        graphLine.SetDefaultColor(1);
                    }
                    else
                    {
                        altLineProperties.AttachToGraphLine(graphLine, false);
                    }
                }
                else
                {
                    graphLine = graph.GraphLines[1];
                }
                graphLine.Name = AltValueType.Name;
                plotDataGenerator.PopulateGraphLine(graphLine, log, AltValueType);
                // The alternate axis takes the line's colour, so the reader can tell which axis
                // the line belongs to.
                graph.AltYAxis.ForeColor = graphLine.LineColor;
                graph.AltYAxis.Visible = true;
            }
            else if (graph.GraphLines.Count > 1)
            {
                altLineProperties.DetachFromGraphLine(graph.GraphLines[1]);
                graph.GraphLines.RemoveAt(1);
            }
            if (log is CombustionPhase)
            {
                (log as CombustionPhase).UpdateStaticPressureNodesOverlay(graph,
                    priValueType, altValueType, null);
            }
            if (doLogTypeExtensions)
            {
                // Scaling is deferred into a suspended graph latch, so the axis changes it makes
                // are not treated as manual range edits.
                graphLatch.OnSuspend(() =>
                {
                    ScaleGraph(graph);
                });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ScaleGraph(XYGraph graph)
        {
            // With a single sub-graph the x range starts empty; with several it starts from the
            // chart's current x axis. GetAutoScaleRange then widens the ranges passed by ref.
            AxisRange xRange = Graph.Count == 1
                ? AxisRange.ACBNJIGIOEGNBPHBIAEGHDIKHHCMEFDLOGMP()
                : AxisRange.NPPBDBCGKABBABNEFBBPIGBLJJIHENOMIBMN(Graph.XAxis);
            AxisRange altXRange = AxisRange.ACBNJIGIOEGNBPHBIAEGHDIKHHCMEFDLOGMP();
            AxisRange yRange = AxisRange.ACBNJIGIOEGNBPHBIAEGHDIKHHCMEFDLOGMP();
            AxisRange altYRange = AxisRange.ACBNJIGIOEGNBPHBIAEGHDIKHHCMEFDLOGMP();
            graph.GetAutoScaleRange(ref xRange, ref altXRange, ref yRange, ref altYRange);

            if (Graph.Count == 1)
            {
                // A lone sub-graph gets its own fitted x range.
                xRange.INCIAPEMKFLAANBPEFMNOFKIIHKDPPIANJDD().AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(Graph.XAxis);
            }
            else
            {
                AxisRange currentXRange = AxisRange.NPPBDBCGKABBABNEFBBPIGBLJJIHENOMIBMN(Graph.XAxis);
                // With several sub-graphs the x axis is changed only when the current range fails
                // the check against the new one; it then becomes the combined range.
                if (!currentXRange.HOFIDJPFLCLPLAFKLNCJFIEBJIMIEHKOKDIJ(xRange))
                {
                    currentXRange = AxisRange.NPPBDBCGKABBABNEFBBPIGBLJJIHENOMIBMN(Graph.XAxis)
                        .KBKIOPLCMEPHLOCPFFAJGCDPKDLPFEEDIPGE(xRange)
                        .INCIAPEMKFLAANBPEFMNOFKIIHKDPPIANJDD();
                    currentXRange.AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(Graph.XAxis);
                }
            }

            // Without synchronization, or with one sub-graph, each y axis simply gets its own
            // fitted range.
            if (!YAxesSynched || Graph.Count == 1)
            {
                yRange.BAGBEECCHOMBOLBONMMCMIADCMGMPCAMGKAG().AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(graph.YAxis);
                altYRange.BAGBEECCHOMBOLBONMMCMIADCMGMPCAMGKAG().AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(graph.AltYAxis);
                return;
            }

            // At least two sub-graphs exist at this point, so First always finds one other than
            // graph.
            XYGraph otherGraph = Graph.Cast<XYGraph>().First(g => (object)g != graph);
            // A NaN in the fitted range means this axis got nothing to fit, and it is left as it
            // is.
            if (!float.IsNaN(yRange.MHCJDKFGGLKIFGPNBAKDEKDECBKBKJLJNFIE))
            {
                AxisRange otherRange = AxisRange.NPPBDBCGKABBABNEFBBPIGBLJJIHENOMIBMN(otherGraph.YAxis);
                // If the other sub-graph's range passes the check and the new value stays within
                // 0.9 times the other range's measure plus its offset, the new sub-graph simply
                // adopts the other range. Otherwise the ranges are combined and applied to every
                // sub-graph.
                if (otherRange.HOFIDJPFLCLPLAFKLNCJFIEBJIMIEHKOKDIJ(yRange) &&
                    yRange.MHCJDKFGGLKIFGPNBAKDEKDECBKBKJLJNFIE <= 0.9f * otherRange.KNGIKKFPMEIFHJEIBKNKDBNOEMJIIAINMEPA() + otherRange.KMHIPLADEFBBEPCIPFLGCEJKBOMELAMBMDKI)
                {
                    otherRange.AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(graph.YAxis);
                }
                else
                {
                    yRange = yRange.KBKIOPLCMEPHLOCPFFAJGCDPKDLPFEEDIPGE(otherRange).BAGBEECCHOMBOLBONMMCMIADCMGMPCAMGKAG();
                    foreach (XYGraph g in Graph)
                    {
                        yRange.AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(g.YAxis);
                    }
                }
            }
            if (!float.IsNaN(altYRange.MHCJDKFGGLKIFGPNBAKDEKDECBKBKJLJNFIE))
            {
                AxisRange otherRange = AxisRange.NPPBDBCGKABBABNEFBBPIGBLJJIHENOMIBMN(otherGraph.AltYAxis);
                // Same decision as for the primary axis, applied to the alternate y axes.
                if (otherRange.HOFIDJPFLCLPLAFKLNCJFIEBJIMIEHKOKDIJ(altYRange) &&
                    altYRange.MHCJDKFGGLKIFGPNBAKDEKDECBKBKJLJNFIE <= 0.9f * otherRange.KNGIKKFPMEIFHJEIBKNKDBNOEMJIIAINMEPA() + otherRange.KMHIPLADEFBBEPCIPFLGCEJKBOMELAMBMDKI)
                {
                    otherRange.AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(graph.AltYAxis);
                }
                else
                {
                    altYRange = altYRange.KBKIOPLCMEPHLOCPFFAJGCDPKDLPFEEDIPGE(otherRange).BAGBEECCHOMBOLBONMMCMIADCMGMPCAMGKAG();
                    foreach (XYGraph g in Graph)
                    {
                        altYRange.AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(g.AltYAxis);
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetYAxisText(XYGraph graph, string text)
        {
            graph.YAxis.Text = text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SyncAxes(MELTALIO.IGraphAxis yAxis, MELTALIO.IGraphAxis altYAxis)
        {
            // Copies Min and Max onto every sub-graph except the one that owns yAxis; the
            // alternate axes are copied only when altYAxis is given.
            foreach (XYGraph g in Graph)
            {
                if (yAxis.Parent != (object)g)
                {
                    g.YAxis.Min = yAxis.Min;
                    g.YAxis.Max = yAxis.Max;
                    if (altYAxis != null)
                    {
                        g.AltYAxis.Min = altYAxis.Min;
                        g.AltYAxis.Max = altYAxis.Max;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoScaleSynched()
        {
            // Ranges are accumulated over every sub-graph first, and one result is then applied to
            // all of them. This gives each sub-graph the same x, y and alternate y scales.
            AxisRange xRange = AxisRange.ACBNJIGIOEGNBPHBIAEGHDIKHHCMEFDLOGMP();
            AxisRange altXRange = AxisRange.ACBNJIGIOEGNBPHBIAEGHDIKHHCMEFDLOGMP();
            AxisRange yRange = AxisRange.ACBNJIGIOEGNBPHBIAEGHDIKHHCMEFDLOGMP();
            AxisRange altYRange = AxisRange.ACBNJIGIOEGNBPHBIAEGHDIKHHCMEFDLOGMP();
            // sameUnit needs an alternate type whose unit handler key matches the primary's. In
            // that case both y axes get one combined range, so equal values line up across the two
            // axes.
            bool sameUnit = AltValueType != null && PriValueType.UnitHandlerKey == AltValueType.UnitHandlerKey;
            foreach (XYGraph graph in Graph)
            {
                graph.GetAutoScaleRange(ref xRange, ref altXRange, ref yRange, ref altYRange);
            }
            xRange.INCIAPEMKFLAANBPEFMNOFKIIHKDPPIANJDD().AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(Graph.XAxis);
            if (sameUnit)
            {
                yRange = altYRange = yRange.KBKIOPLCMEPHLOCPFFAJGCDPKDLPFEEDIPGE(altYRange).BAGBEECCHOMBOLBONMMCMIADCMGMPCAMGKAG();
            }
            else
            {
                yRange = yRange.BAGBEECCHOMBOLBONMMCMIADCMGMPCAMGKAG();
                altYRange = altYRange.BAGBEECCHOMBOLBONMMCMIADCMGMPCAMGKAG();
            }
            foreach (XYGraph graph in Graph)
            {
                // The chart's logarithmic setting is pushed to each sub-graph before its ranges
                // are applied.
                graph.Logarithmic = Graph.Logarithmic;
                yRange.AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(graph.YAxis);
                altYRange.AIDPMMOPLLBIGBCFEICHCKOMCDNIJAKAOHJE(graph.AltYAxis);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateGraphLineNames()
        {
            string priName = PriValueType.Name;
            // Without an alternate type the second line's name becomes empty.
            string altName = AltValueType == null ? "" : AltValueType.Name;
            foreach (IGraphLines graphLines in Graph.Cast<XYGraph>().Select(g => g.GraphLines))
            {
                if (graphLines.Count > 0)
                    graphLines[0].Name = priName;
                if (graphLines.Count > 1)
                    graphLines[1].Name = altName;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // The chart is detached first, so no chart event can reach this object once the log
            // handlers are gone.
            DetachFromGraph();
            this.primaryDataPointFactory.UnitChanged -= OnUnitChanged;
            Logs.ItemsSwapped -= OnItemsSwap;
            Logs.Cleared -= OnClearLogs;
            Logs.ItemRemoved -= OnItemRemoved;
            Logs.ItemInserted -= OnItemInserted;
            Logs.AllowedValueTypesChanged -= OnAllowedValueTypesChanged;
            Logs.ValueTypeTitleChanged -= OnValueTypeTitleChanged;
            Logs.ValueTypeChanged -= OnValueTypeChanged;
            Logs.SecondaryLogChanged -= OnSecondaryLogChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateAllGraphs()
        {
            // No chart means nothing to rebuild.
            if (Graph == null)
                return;
            // Sub-graphs are rebuilt without per-graph scaling, and the x maximum is restored if a
            // rebuild made it smaller.
            float xMax = Graph.XAxis.Max;
            for (int i = 0; i < Graph.Count; ++i)
            {
                graphLatch.OnSuspend(() =>
                {
                    UpdateGraph(Graph[i], (Log)Logs[i], false);
                });
            }
            if (Graph.XAxis.Max < xMax)
            {
                Graph.XAxis.Max = xMax;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearGraphs()
        {
            if (Graph == null)
                return;
            // Handlers are detached by hand before the clear. The clear then runs suspended, so
            // OnGraphClearing does not detach them a second time.
            foreach (XYGraph graph in Graph)
            {
                DetachGraph(graph);
            }
            graphLatch.OnSuspend(ClearGraph);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearGraph()
        {
            Graph.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResumeAfterAutoScale()
        {
            // Called once an unsynchronized auto-scale finishes; it releases the auto-scale latch
            // and resumes the painting suspended in OnGraphAutoScaling.
            autoScaleLatch.OnSuspendedReleaseLatch();
            Graph.ResumePaint(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DetachAllGraphs()
        {
            // Used when the chart clears itself; each sub-graph's lines and axes are released
            // before the chart drops them.
            foreach (XYGraph graph in Graph)
            {
                DetachGraph(graph);
            }
        }
    }
}
