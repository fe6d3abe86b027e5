/*
 * Wraps another IDataProvider: log, unit, origin, offset and graph-line calls are forwarded to it,
 * and the class adds automatic axis scaling for a stacked line graph. ScaleAxes drives an
 * AxisAutoScaler for the X axis and for each series' main and alternate Y axes. It records the
 * ranges it last applied, so an axis whose range no longer matches was changed elsewhere and is
 * left as it is ("frozen"). Each added log row can lower a shared minimum new X through
 * interlocked operations; UpdateGraph takes and resets that value, passes it to the update handler
 * and then rescales. Callers construct the object, call Initialize once, call InitLog and then
 * AttachToGraph; graph events keep the recorded per-series ranges aligned with the series indices.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Collections.Generic;
using GraphCore;
using LogCore;
using IAutoScaleProvider = CALLETO.FLGKEOOPNGOJFFIDLJJILFPHGOHMGBMJAOOL;
using IDataProvider = CALLETO.DKFPFBDIIHIPCBONBNKBKJGLJNICPFGPJOOA;
using AxisAutoScaler = CALLETO.CPLIBGHJAJPKHNJEIDHDGBKEFAONKILJOHBJ;
using LogOptions = DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB;
using LogValueType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
using Log = DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;
using LogRow = DRARENEX.FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL;
using RowAddedEventArgs = DRARENEX.DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF;
using UnitChangeEventArgs = DRARENEX.ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC;
using UnitHandler = DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH;
using Unit = DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC;
using XAxisSettings = DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ;
using ValueRange = MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA;
using DataSeries = MELTALIO.IXYGraph;
using GraphLine = MELTALIO.IGraphLine;
using IGraphAxis = MELTALIO.IGraphAxis;
using AxisSide = Fennoro.Components.Graphing.AxisSide;

namespace LogGraphing {
    /// <summary>
    /// Implements both interfaces. The data side is mostly delegated to the wrapped provider, while
    /// the scaling state lives in the fields below.
    /// </summary>
    public class AutoScalingDataProvider : IAutoScaleProvider, IDataProvider {
        #region Fields

        /// <summary>
        /// Wrapped provider. Log, unit handler, X axis settings, origin, offset and graph-line
        /// population all come from it.
        /// </summary>
        private readonly IDataProvider dataProvider;

        /// <summary>
        /// Graph layout settings. Its IsInitialized flag decides whether AttachToGraph treats an
        /// attach as the first one and applies starting ranges.
        /// </summary>
        private readonly GraphLayouts.IStackedLineGraphSettings graphSettings;

        /// <summary>
        /// Dispatcher used to run DetachFromGraph synchronously (Invoke) and to raise GraphChanged
        /// later (BeginInvoke).
        /// </summary>
        private readonly BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.IUpdateDispatcher invoker;

        private readonly LogOptions logOptions;

        private readonly AxisAutoScaler autoScaler;

        /// <summary>
        /// Set by the single allowed Initialize call. OnUnitChanged checks it before calling
        /// unitsChangedHandler.
        /// </summary>
        private bool initialized;

        private Action unitsChangedHandler;

        /// <summary>
        /// Answers which value type a series axis shows, given the series index and main or
        /// alternate side. It may answer null, and callers check for that.
        /// </summary>
        private Func<YValueTypeRequest, LogValueType> getYMainValueTypeHandler;

        private Action<Fennoro.Components.Graphing.IStackedLineGraph> attachToGraphCoreHandler;

        private Action<float> updateGraphCoreHandler;

        /// <summary>
        /// X range that ScaleAxes last applied. NaN bounds mean there is no record, so the next
        /// pass autoscales X freely.
        /// </summary>
        private ValueRange prevXRange;

        /// <summary>
        /// X range held while the X axis is frozen. NaN bounds mean nothing is held. It is compared
        /// with the latest X to decide when to unfreeze.
        /// </summary>
        private ValueRange frozenXRange;

        /// <summary>
        /// Y ranges last applied per series index, for main Y axes. Entries are added lazily in
        /// ScaleAxes, and NaN bounds mean there is no record.
        /// </summary>
        private List<ValueRange> prevYRanges;

        /// <summary>
        /// Same as prevYRanges but for alternate Y axes. Both lists are cleared, swapped and
        /// trimmed together.
        /// </summary>
        private List<ValueRange> prevAltYRanges;

        /// <summary>
        /// Smallest X among rows added since the last UpdateGraph, or NaN if no rows were added.
        /// OnLogRowAdded writes it and UpdateGraph consumes it, both with interlocked operations.
        /// </summary>
        private volatile float minNewX;

        private Fennoro.Components.Graphing.IStackedLineGraph currentGraph;

        private bool xAxesFreezeAllowed;

        private bool yAxesFreezeAllowed;

        private bool mipResponseGraph;
        #endregion
        
        #region Constructors

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public AutoScalingDataProvider( IDataProvider dataProvider , GraphLayouts.IStackedLineGraphSettings graphSettings , BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.IUpdateDispatcher invoker , LogOptions logOptions , AxisAutoScaler autoScaler ) {
            // Every remembered range starts with NaN bounds, so the first ScaleAxes pass
            // autoscales instead of treating any axis as frozen.
            prevXRange = ValueRange.Create( Single.NaN , Single.NaN );
            frozenXRange = ValueRange.Create( Single.NaN , Single.NaN );
            prevYRanges = new List< ValueRange >();
            prevAltYRanges = new List< ValueRange >();
            minNewX = Single.NaN;
            xAxesFreezeAllowed = true;
            yAxesFreezeAllowed = true;
            // Any null argument throws here, after the fields above are set but before any event
            // subscription is made. No parameter name is reported.
            if( dataProvider == null || graphSettings == null || invoker == null || logOptions == null || autoScaler == null ) {
                throw new ArgumentNullException();
            }
            this.autoScaler = autoScaler;
            // Whenever the scaler asks for an update, ScaleAxes runs for the currently attached
            // graph.
            this.autoScaler.UpdateNeeded += OnAutoScalerUpdateNeeded;
            this.dataProvider = dataProvider;
            this.graphSettings = graphSettings;
            this.invoker = invoker;
            // Subscribes to unit changes of the wrapped provider's unit handler, so attached axes
            // can be converted in OnUnitChanged.
            this.dataProvider.GetUnitHandler().UnitChanged += new global::System.EventHandler<UnitChangeEventArgs>(this.OnUnitChanged);
            this.logOptions = logOptions;
        }
        #endregion

        #region 'OnAutoScalerUpdateNeeded(object, EventArgs)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void OnAutoScalerUpdateNeeded(object sender , EventArgs e) {
            this.ScaleAxes();
        }
        #endregion
        #region 'Initialize(Action, Func, Action, Action<float>)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void Initialize( Action unitsChangedHandler , Func<YValueTypeRequest, LogValueType> getYMainValueTypeHandler , Action<Fennoro.Components.Graphing.IStackedLineGraph> attachToGraphCoreHandler , Action< float > updateGraphCoreHandler ) {
            // A second call throws, so the handlers cannot be replaced once set.
            if( initialized ) {
                throw new InvalidOperationException();
            }
            // All four handlers are required. AttachToGraph, ScaleAxes and UpdateGraph call them
            // without null checks, so Initialize has to run before any of those.
            if( unitsChangedHandler == null || getYMainValueTypeHandler == null || attachToGraphCoreHandler == null || updateGraphCoreHandler == null ) {
                throw new ArgumentNullException();
            }
            // The flag is set only after validation passes, so a call that throws on null
            // arguments leaves the object uninitialized and the call can be repeated.
            initialized = true;
            this.unitsChangedHandler = unitsChangedHandler;
            this.getYMainValueTypeHandler = getYMainValueTypeHandler;
            this.attachToGraphCoreHandler = attachToGraphCoreHandler;
            this.updateGraphCoreHandler = updateGraphCoreHandler;
        }
        #endregion

        #region 'Graph' Property

        public Fennoro.Components.Graphing.IStackedLineGraph Graph {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            get {
                return this.currentGraph;
            }
        }
        #endregion
        #region 'GraphChanged' Event

        public event EventHandler GraphChanged;
        #endregion
        #region 'OnGraphChanged()' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        protected virtual void OnGraphChanged() {
            // GraphChanged is not raised inline. RaiseGraphChanged is queued on the dispatcher, so
            // subscribers run after AttachToGraph or DetachFromGraph has returned.
            this.invoker.BeginInvoke(new global::System.Action(this.RaiseGraphChanged));
        }
        #endregion

        #region 'AttachToGraph(IStackedLineGraph)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void AttachToGraph(Fennoro.Components.Graphing.IStackedLineGraph graph) {
            // The message for the exception comes from the string table by numeric id.
            if( graph == null ) {
                throw new ArgumentNullException(Resources.StringTable.Get(81746));
            }
            // Any previous graph is detached first, through the dispatcher's Invoke, so its event
            // handlers are removed before the new graph is wired.
            if( this.currentGraph != null ) {
                this.invoker.Invoke(new Action(this.DetachFromGraph));
            }
            // Read before graphSettings.AttachToGraph runs, so the value reflects the settings as
            // they were before this attach. It is passed on and also decides below whether
            // starting ranges are applied.
            Boolean firstAttach = !this.graphSettings.IsInitialized;
            this.attachToGraphCoreHandler.Invoke(graph);
            this.graphSettings.AttachToGraph(graph, firstAttach);
            // The X axis title and unit symbol follow the X value type set in the wrapped
            // provider's X axis settings.
            graph.XAxis.Text = Log.GetValueTypeTitle(this.GetXAxisSettings().ValueType);
            graph.XAxis.UnitText = this.GetUnitHandler().GetUnit(this.GetXAxisSettings().ValueType).Symbol;
            if(firstAttach) {
                // With an empty log, X is scaled around 0 and every Y and alternate Y axis is set
                // to 0..default max. This is the range ScaleAxes treats as "not frozen" for a main
                // Y axis that has no recorded range.
                if(this.Log.DataTable.Count == 0) {
                    this.autoScaler.ScaleXAxis(graph.XAxis, 0.0F);
                    for( Int32 i = 0; i < graph.Count; i++ ) {
                        DataSeries series = graph[i];
                        this.SetDefaultRange(series.YAxis, this.GetYValueType(i, true));
                        this.SetDefaultRange(series.AltYAxis, this.GetYValueType(i, false));
                    }
                }
                else
                {
                    // With data present, the graph autoscales itself. The handlers are subscribed
                    // only afterwards, so this AutoScale call does not reach OnGraphAutoScaled.
                    graph.AutoScale();
                }
            }
            // Auto-scale and clear events reset the recorded ranges. Remove and swap events keep
            // the per-series range lists aligned with series indices.
            graph.AutoScaled += OnGraphAutoScaled;
            graph.GraphRemoved += OnGraphRemoved;
            graph.GraphsSwapped += OnGraphsSwapped;
            graph.Cleared += OnGraphCleared;
            this.currentGraph = graph;
            this.OnGraphChanged();
        }
        #endregion

        #region 'GetYValueType(int, bool)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private LogValueType GetYValueType(Int32 index , Boolean isMainY) {
            // Wraps the index and side into a request for the handler given to Initialize. The
            // result may be null when the axis has no value type.
            return this.getYMainValueTypeHandler(new YValueTypeRequest {
                SeriesIndex = index ,
                IsMainY = isMainY
            });
        }
        #endregion

        #region 'DetachFromGraph()' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void DetachFromGraph() {
            // Does nothing when no graph is attached. Otherwise it unsubscribes exactly the four
            // handlers that AttachToGraph added, then detaches the settings.
            if( this.Graph == null ) {
                return;
            }
            this.Graph.AutoScaled -= OnGraphAutoScaled;
            this.Graph.GraphRemoved -= OnGraphRemoved;
            this.Graph.GraphsSwapped -= OnGraphsSwapped;
            this.Graph.Cleared -= OnGraphCleared;
            this.graphSettings.DetachFromGraph();
            this.currentGraph = null;
            this.OnGraphChanged();
        }
        #endregion

        #region 'XAxesFreezeAllowed' Property

        public Boolean XAxesFreezeAllowed {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            get {
                return xAxesFreezeAllowed;
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            set {
                // Only a real change resets the recorded X range. After a reset the next ScaleAxes
                // pass autoscales X instead of treating it as frozen.
                if(value==xAxesFreezeAllowed) {
                    return;
                }
                xAxesFreezeAllowed = value;
                this.prevXRange = ValueRange.Create( Single.NaN , Single.NaN );
            }
        }
        #endregion

        #region 'YAxesFreezeAllowed' Property

        public Boolean YAxesFreezeAllowed {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            get {
                return yAxesFreezeAllowed;
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            set {
                // A real change clears both per-series lists. ScaleAxes refills them with NaN
                // entries as it visits each series.
                if(value==yAxesFreezeAllowed) {
                    return;
                }
                yAxesFreezeAllowed = value;
                prevYRanges.Clear();
                prevAltYRanges.Clear();
            }
        }
        #endregion
        #region 'ResetAxesFreeze()' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void ResetAxesFreeze() {
            // Forgets every recorded range. The frozenXRange field is not touched here; it is only
            // replaced or cleared inside ScaleAxes.
            prevXRange = ValueRange.Create( Single.NaN , Single.NaN );
            prevYRanges.Clear();
            prevAltYRanges.Clear();
        }
        #endregion

        #region 'MipResponseGraph' Property

        /// <summary>
        /// When true, ScaleAxes skips X freeze tracking and uses the follow or rounded-range logic
        /// instead.
        /// </summary>
        public Boolean MipResponseGraph {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            get {
                return mipResponseGraph;
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            set {
                mipResponseGraph = value;
            }
        }
        #endregion
        #region 'NewDataFollow' Property

        /// <summary>
        /// Stored on the auto scaler. ScaleAxes reads it only when MipResponseGraph is set.
        /// </summary>
        public Boolean NewDataFollow {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            get {
                return this.autoScaler.NewDataFollow;
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            set {
                this.autoScaler.NewDataFollow = value;
            }
        }
        #endregion
        #region 'NewDataFollowRange' Property

        public Int32 NewDataFollowRange {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            get {
                return this.autoScaler.NewDataFollowRange;
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            set {
                this.autoScaler.NewDataFollowRange = value;
            }
        }
        #endregion
        #region 'NewDataExpandIncrement' Property

        public Int32 NewDataExpandIncrement {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            get {
                return this.autoScaler.NewDataExpandIncrement;
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            set {
                this.autoScaler.NewDataExpandIncrement = value;
            }
        }
        #endregion
        #region 'NewDataExpandMinRange' Property

        public Int32 NewDataExpandMinRange {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            get {
                return this.autoScaler.NewDataExpandMinRange;
            }
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            set {
                this.autoScaler.NewDataExpandMinRange = value;
            }
        }
        #endregion

        #region 'UnfreezeAxis(IGraphAxis)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void UnfreezeAxis(IGraphAxis axis) {
            if(currentGraph==null) {
                throw new InvalidOperationException();
            }
            // For the X axis, the axis must belong to the attached graph. Only the primary X side
            // has a recorded range, so a secondary X axis returns without any change.
            if(axis.AxisType==Fennoro.Components.Graphing.AxisType.XAxis) {
                if(!ReferenceEquals(axis.Parent, currentGraph)) {
                    throw new InvalidOperationException();
                }
                if(axis.Side==AxisSide.Primary) {
                    this.prevXRange = ValueRange.Create( Single.NaN , Single.NaN );
                }
                return;
            }
            // For a Y axis, the parent is cast to a series and must be found in the attached
            // graph; an index of -1 throws.
            Int32 index = currentGraph.IndexOf(( DataSeries ) axis.Parent);
            if(index<0) {
                throw new InvalidOperationException();
            }
            List< ValueRange > ranges = axis.Side==AxisSide.Primary ? this.prevYRanges : this.prevAltYRanges;
            // A series with no recorded entry yet is already unfrozen. After the reset, a main Y
            // axis still counts as frozen while its range differs from 0..default max, while an
            // alternate Y axis counts as free.
            if(ranges.Count>index) {
                ranges[index] = ValueRange.Create(Single.NaN, Single.NaN);
            }
        }
        #endregion

        #region 'ScaleAxes()' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public Boolean ScaleAxes() {
            // Returns false when no graph is attached. Otherwise the result tells whether any axis
            // was rescaled, and UpdateGraph uses that to decide whether to invalidate.
            if(currentGraph==null) {
                return false;
            }
            ValueRange xRange = ValueRange.FromAxis(currentGraph.XAxis);
            IList<LogRow> rows = this.Log.DataTable;
            Boolean scaled = false;
            if(rows.Count>0) {
                // Latest X is read from the last row in the table, so rows are expected in X order
                // for this to be the newest point.
                Single lastX = LogValueHelper.GetValue(this.GetXAxisSettings(), rows[rows.Count-1]);
                if(!this.MipResponseGraph) {
                    // A recorded range that differs from the axis means the X axis was moved
                    // elsewhere, so it is treated as frozen. It unfreezes when new data lands
                    // inside the visible range but outside the range held before. Example: frozen
                    // 0..100 with lastX 150; the user pans to 100..200, which contains 150 while
                    // 0..100 does not, so autoscaling resumes.
                    if(this.xAxesFreezeAllowed&&!Single.IsNaN(this.prevXRange.Min)&&prevXRange!=xRange) {
                        if(!Single.IsNaN(this.frozenXRange.Min)&&xRange.Contains(lastX)&&!this.frozenXRange.Contains(lastX)) {
                            this.frozenXRange = ValueRange.Create( Single.NaN , Single.NaN );
                            scaled = this.autoScaler.ScaleXAxis(this.currentGraph.XAxis, lastX);
                        }
                        else {
                            // While frozen, the visible range is held so the next pass can compare
                            // the latest X against it.
                            this.frozenXRange = xRange;
                        }
                    }
                    else {
                        scaled = this.autoScaler.ScaleXAxis(this.currentGraph.XAxis, lastX);
                    }
                    // Only a range the scaler actually applied is recorded. A frozen pass keeps
                    // the old record, which is why the axis keeps counting as changed.
                    if(scaled) {
                        xRange = ValueRange.FromAxis(currentGraph.XAxis);
                        this.prevXRange = xRange;
                    }
                }
                else if(this.NewDataFollow) {
                    // In MIP mode with follow on, X is scaled without freeze tracking, and
                    // prevXRange is not updated.
                    scaled = this.autoScaler.ScaleXAxis(this.currentGraph.XAxis, lastX);
                }
                else {
                    // Otherwise X keeps its current minimum, and the maximum is rounded up to the
                    // next multiple of 30 above lastX. For example, lastX 47 gives 47 + 30 - 17 =
                    // 60, and lastX 60 gives 90. This call's result does not set the returned
                    // flag.
                    xRange = ValueRange.Create(currentGraph.XAxis.Min, lastX + 30.0F - lastX % 30.0F);
                    this.autoScaler.ScaleXAxis(this.currentGraph.XAxis, xRange);
                }
                for( Int32 i = 0; i < currentGraph.Count; i++ ) {
                    DataSeries series = currentGraph[i];
                    // Both ranges start as NaN. A frozen side keeps the NaN range and passes it to
                    // ScaleYAxis unchanged.
                    ValueRange yRange = new ValueRange() {
                        Min = Single.NaN,
                        Max = Single.NaN
                    };
                    ValueRange altYRange = new ValueRange() {
                        Min = Single.NaN,
                        Max = Single.NaN
                    };
                    {
                        Boolean yFrozen = false;
                        Boolean altYFrozen = false;
                        if(yAxesFreezeAllowed) {
                            // Lists grow lazily to cover index i, so indices line up with series
                            // positions as long as the remove and swap handlers keep them in step.
                            if(prevYRanges.Count<i+1) {
                                prevYRanges.Add(ValueRange.Create(Single.NaN, Single.NaN));
                            }
                            if(prevAltYRanges.Count<i+1) {
                                prevAltYRanges.Add(ValueRange.Create(Single.NaN, Single.NaN));
                            }
                            // A main Y axis is frozen if its recorded range differs from the axis,
                            // or, when nothing is recorded, if the axis differs from 0..default
                            // max, which is the range SetDefaultRange applies.
                            yFrozen = !Single.IsNaN(prevYRanges[i].Min)&&prevYRanges[i]!=ValueRange.FromAxis(series.YAxis)||Single.IsNaN(prevYRanges[i].Min)&&ValueRange.FromAxis(series.YAxis)!=ValueRange.Create(0.0F, GetUnitHandler().GetDefaultMax(this.GetYValueType(i, true)));
                            // An alternate Y axis counts as frozen only when a recorded range
                            // exists and differs from the axis.
                            altYFrozen = !Single.IsNaN(prevAltYRanges[i].Min)&&prevAltYRanges[i]!=ValueRange.FromAxis(series.AltYAxis);
                        }
                        // Combines the Y ranges, clipped to the current X range, of the lines on
                        // the requested side. Only lines with at least one point whose last key
                        // lies beyond the X minimum count, so lines that end before the visible
                        // window add nothing.
                        Func<Boolean, ValueRange> getYRange = isAltY => RangeHelper.Combine(series.GraphLines.Where(gl => gl.UseAltY == isAltY && gl.Count > 0 && gl.Keys[gl.Count - 1] > xRange.Min).Select(gl => gl.GetYRange(xRange)));
                        if(!yFrozen) {
                            yRange = getYRange(false);
                        }
                        if(!altYFrozen) {
                            altYRange = getYRange(true);
                        }
                        {
                            LogValueType mainType = GetYValueType(i, true);
                            Boolean yScaled = this.autoScaler.ScaleYAxis(series.YAxis, yRange, mainType);
                            LogValueType altType = GetYValueType(i, false);
                            Boolean altYScaled = this.autoScaler.ScaleYAxis(series.AltYAxis, altYRange, altType);
                            if(yScaled|altYScaled) {
                                scaled = true;
                                // When both sides share a unit key, the main axis is rescaled to
                                // the union of both ranges using the shared-axis value type. That
                                // result is then copied to the alternate axis, so both show the
                                // same scale and both records hold the same range.
                                if(altType!=null&&this.HaveSameUnit(mainType, altType)) {
                                    ValueRange mainRange = ValueRange.FromAxis(series.YAxis);
                                    ValueRange altRange = ValueRange.FromAxis(series.AltYAxis);
                                    this.autoScaler.ScaleYAxis(series.YAxis, mainRange.Union(altRange), this.logOptions.GetValueTypes()[Fennoro.Log.Data.ColumnType.SharedYAxis]);
                                    ValueRange combined = ValueRange.FromAxis(series.YAxis);
                                    combined.ApplyTo(series.AltYAxis);
                                    if(yAxesFreezeAllowed) {
                                        prevYRanges[i] = combined;
                                        prevAltYRanges[i] = combined;
                                    }
                                }
                                else {
                                    // With different units, each side records only its own range
                                    // and only if that side was actually scaled.
                                    if(yScaled&&yAxesFreezeAllowed) {
                                        prevYRanges[i] = ValueRange.FromAxis(series.YAxis);
                                    }
                                    if(altYScaled&&yAxesFreezeAllowed) {
                                        prevAltYRanges[i] = ValueRange.FromAxis(series.AltYAxis);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else {
                // With an empty log, X is scaled around 0 unless the axis is frozen, meaning it
                // was moved away from the last recorded range. Y axes are not touched in this
                // case.
                xRange = ValueRange.FromAxis(currentGraph.XAxis);
                if(!xAxesFreezeAllowed||Single.IsNaN(prevXRange.Min)||prevXRange==xRange) {
                    scaled = this.autoScaler.ScaleXAxis(currentGraph.XAxis, 0.0F);
                    if(scaled) {
                        prevXRange = ValueRange.FromAxis(currentGraph.XAxis);
                    }
                }
            }
            return scaled;
        }
        #endregion

        #region 'HaveSameUnit(LogValueType, LogValueType)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public bool HaveSameUnit(LogValueType a , LogValueType b) {
            // Units match when both value types report the same unit handler key, compared with
            // ==.
            return a.UnitHandlerKey==b.UnitHandlerKey;
        }
        #endregion

        #region 'SetDefaultRange(IGraphAxis, LogValueType)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void SetDefaultRange(IGraphAxis axis , LogValueType valueType) {
            // A null value type leaves the axis as it is. Otherwise the range becomes 0 to the
            // unit handler's default maximum for that type.
            if(valueType==null) {
                return;
            }
            axis.Min = 0.0F;
            axis.Max = this.GetUnitHandler().GetDefaultMax(valueType);
        }
        #endregion

        #region 'UpdateGraph()' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void UpdateGraph() {
            if( this.Graph == null ) {
                return;
            }
            // Exchange takes the smallest new X and resets the field to NaN in one step, so a row
            // added concurrently either lands in this update or in the next one, never in neither.
            // Example: rows at 12, 9 and 15 pass 9; with no new rows NaN is passed.
            this.updateGraphCoreHandler(global::System.Threading.Interlocked.Exchange(ref this.minNewX, float.NaN));
            // Invalidate only when scaling changed nothing. A pass that did rescale is expected to
            // have caused its own repaint.
            if( !this.ScaleAxes() ) {
                this.Graph.Invalidate();
            }
        }
        #endregion

        #region 'InitLog(Log)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void InitLog(Log log) {
            // The wrapped provider is initialized first, so that Log afterwards returns the new
            // log for the subscription below. Each call adds another RowAdded subscription.
            this.dataProvider.InitLog( log );
            this.Log.RowAdded += new System.EventHandler<RowAddedEventArgs>( this.OnLogRowAdded );
        }
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void OnLogRowAdded(object sender , RowAddedEventArgs e) {
            // X for the new row is taken from its values, at the column index that the log's
            // column map assigns to the X column.
            Single x = e.GetValues()[this.Log.LogTypeSpecific.GetColumnIndexMap()[this.Log.LogTypeGeneral.GetXColumn()]];
            Single current;
            // Lock-free minimum. The loop stops when a value is recorded and x is not below it.
            // Otherwise it tries to swap in x and retries if another writer changed the field in
            // between. Single.Equals treats NaN as equal to NaN, so a NaN start value still ends
            // the loop.
            do {
                current=this.minNewX;
                if(!Single.IsNaN(current)&&!(x<current)) {
                    break;
                }
            }
            while(!global::System.Threading.Interlocked.CompareExchange(ref this.minNewX, x, current).Equals(current));
        }
        #endregion 

        #region 'Log' Property

        public Log Log {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
            get {
                // Always read through the wrapped provider, so it reflects whichever log InitLog
                // last set.
                return this.dataProvider.Log;
            }
        }
        #endregion

        #region 'ConvertAxisUnit(IGraphAxis, Unit, Unit)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void ConvertAxisUnit(IGraphAxis axis , Unit oldUnit , Unit newUnit) {
            this.dataProvider.ConvertAxisUnit(axis, oldUnit, newUnit);
        }
        #endregion

        #region 'PopulateGraphLine(GraphLine, LogValueType)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void PopulateGraphLine(GraphLine line , LogValueType valueType) {
            this.dataProvider.PopulateGraphLine(line, valueType);
        }
        #endregion

        #region 'UpdateGraphLine(GraphLine, LogValueType)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void UpdateGraphLine(GraphLine line , LogValueType valueType) {
            this.dataProvider.UpdateGraphLine(line, valueType);
        }
        #endregion
        #region 'UpdateGraphLine(GraphLine, LogValueType, float)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void UpdateGraphLine(GraphLine line , LogValueType valueType , Single fromX) {
            this.dataProvider.UpdateGraphLine(line, valueType, fromX);
        }
        #endregion

        #region 'GetOrigin()' Method
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public PointF GetOrigin() {
            return this.dataProvider.GetOrigin();
        }
        #endregion        
        #region 'SetOrigin(PointF)' Method
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void SetOrigin(PointF origin) {
            this.dataProvider.SetOrigin( origin );
        }
        #endregion        
        #region 'GetUnitHandler()' Method
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public UnitHandler GetUnitHandler() {
            return this.dataProvider.GetUnitHandler();
        }
        #endregion
        #region 'GetXAxisSettings()' Method
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public XAxisSettings GetXAxisSettings() {
            return this.dataProvider.GetXAxisSettings();
        }
        #endregion
        #region 'GetXOffset()' Method
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public float GetXOffset() {
            return this.dataProvider.GetXOffset();
        }
        #endregion
        #region 'SetXOffset(float)' Method
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public void SetXOffset(float offset) {
            this.dataProvider.SetXOffset( offset );
        }
        #endregion
        #region 'GetAllowedValueTypes()' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public IEnumerable<LogValueType> GetAllowedValueTypes() {
            return this.dataProvider.GetAllowedValueTypes();
        }
        #endregion
        #region 'OnUnitChanged(object, UnitChangeEventArgs)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void OnUnitChanged(object sender , UnitChangeEventArgs e) {
            if(this.Graph==null) {
                return;
            }
            // An axis is converted only if the event reports a unit change for its value type and
            // the old and new units are different objects. It returns whether a conversion
            // happened.
            Func<LogValueType, IGraphAxis, Boolean> convertAxis = (valueType, axis) => {
                if(!e.UnitHasChanged(valueType)) {
                    return false;
                }
                Unit oldUnit = e.GetOldUnit(valueType);
                Unit newUnit = e.GetNewUnit(valueType);
                if(ReferenceEquals(oldUnit, newUnit)) {
                    return false;
                }
                this.ConvertAxisUnit(axis, oldUnit, newUnit);
                return true;
            };
            // X is checked first, then each series' main and alternate axes. Null value types are
            // skipped.
            Boolean changed = convertAxis(this.GetXAxisSettings().ValueType, this.Graph.XAxis);
            for(Int32 i = 0; i<this.Graph.Count; i++) {
                DataSeries series = this.Graph[i];
                LogValueType valueType = GetYValueType(i, true);
                if(valueType!=null&&convertAxis(valueType, series.YAxis)) {
                    changed = true;
                }
                valueType = GetYValueType(i, false);
                if(valueType!=null&&convertAxis(valueType, series.AltYAxis)) {
                    changed = true;
                }
            }
            // The handler runs only after Initialize, and only if at least one axis was converted.
            if(changed&&this.initialized) {
                this.unitsChangedHandler();
            }
        }
        #endregion

        #region 'OnGraphAutoScaled(object, EventArgs)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void OnGraphAutoScaled(object sender , System.EventArgs e) {
            this.ResetAxesFreeze();
        }
        #endregion
        #region 'OnGraphCleared(object, EventArgs)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void OnGraphCleared(object sender , System.EventArgs e) {
            this.ResetAxesFreeze();
        }
        #endregion
        #region 'OnGraphsSwapped(object, ListItemsSwappedEventArgs<DataSeries>)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void OnGraphsSwapped(object sender , Fennoro.Components.Graphing.ListItemsSwappedEventArgs<DataSeries> e) {
            // The lists are kept aligned only while Y freezing is enabled, because they are
            // cleared when that flag changes.
            if(!yAxesFreezeAllowed) {
                return;
            }
            // Sorted so SwapRanges can check the lower index against the list length first.
            Int32 high = Math.Max(e.Index1, e.Index2);
            Int32 low = Math.Min(e.Index1, e.Index2);
            this.SwapRanges(this.prevYRanges, low, high);
            this.SwapRanges(this.prevAltYRanges, low, high);
        }
        #endregion

        #region 'SwapRanges(List<ValueRange>, int, int)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void SwapRanges(List< ValueRange > prevRanges , Int32 a , Int32 b) {
            // If even the lower index has no entry, neither series has a recorded range and there
            // is nothing to swap. Otherwise the list is padded with NaN entries up to b. Example:
            // a count of 2 with a swap of 1 and 3 pads the list to 4, then swaps.
            if(prevRanges.Count<=a) {
                return;
            }
            while(prevRanges.Count<=b) {
                prevRanges.Add( ValueRange.Create(Single.NaN, Single.NaN) );
            }
            ValueRange c = prevRanges[a];
            prevRanges[a] = prevRanges[b];
            prevRanges[b] = c;
        }
        #endregion

        #region 'OnGraphRemoved(object, ItemsRemovedEventArgs<DataSeries>)' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void OnGraphRemoved(object sender , Fennoro.Components.Graphing.ItemEventArgs<DataSeries> e) {
            if(!yAxesFreezeAllowed) {
                return;
            }
            // Removing the entry shifts later records down, matching the series that shift down in
            // the graph. Indices beyond the list have no entry to remove.
            if(e.GetIndex()<this.prevYRanges.Count) {
                this.prevYRanges.RemoveAt(e.GetIndex());
            }
            if(e.GetIndex()<this.prevAltYRanges.Count) {
                this.prevAltYRanges.RemoveAt(e.GetIndex());
            }
        }
        #endregion
        #region 'RaiseGraphChanged()' Method

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        private void RaiseGraphChanged() {
            // Reads the event field twice, once to test and once to invoke.
            if(this.GraphChanged!=null) {
                this.GraphChanged.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion

        /// <summary>The width of the wrapped graph source's lines.</summary>
        public float GetDefaultLineWidth() {
            return this.dataProvider.LineWidth;
        }

        #region IDataProvider members under the graph source's names
        /// <summary>
        /// Explicit interface members forward to the public methods of this class or to the wrapped
        /// provider, pairing each interface name with the method it calls.
        /// </summary>
        PointF IDataProvider.AnchorPoint { get { return GetOrigin(); } set { SetOrigin(value); } }
        /// <summary>
        /// The interface's LineWidth reads and writes the X offset through GetXOffset and
        /// SetXOffset. GetDefaultLineWidth reads the wrapped provider's LineWidth.
        /// </summary>
        float IDataProvider.LineWidth { get { return GetXOffset(); } set { SetXOffset(value); } }
        UnitHandler IDataProvider.Scale { get { return GetUnitHandler(); } }
        XAxisSettings IDataProvider.Converter { get { return GetXAxisSettings(); } }
        void IDataProvider.UpdateAxisUnit(MELTALIO.IGraphAxis axis , Unit oldUnit , Unit newUnit) { this.dataProvider.UpdateAxisUnit(axis, oldUnit, newUnit); }
        #endregion
    }
}
