/*
 * Shows one log as a vertical stack of panels in an IStackedLineGraph. Each panel plots a primary
 * value type and, optionally, an alternate one on a second Y axis. Two parallel lists hold those
 * types, and index i in each is kept in step with panel Graph[i]. Most graph work is passed to
 * _logGraphCommon, which the constructor gives four callbacks; AttachToGraphCore is the one that
 * builds panels from stored, default or log-derived types. Each graph line is bound to a style in
 * PlotStyles keyed by its value type, and lines on the alternate axis are also bound to that
 * axis's color. These bindings are kept per line and are disposed and removed when the line or its
 * panel goes away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Fennoro.Components.Graphing;
using Fennoro.Components.Graphing.Core;
using Fennoro.Components.Imaging;
using Fennoro.Log.Data;
using Fennoro.Log.Graph.Core;
using Fennoro.Utilities;
using Fennoro.Log.Model.Seismic;
using Fennoro.Log.Resources;
using Fennoro.Apps.DisplayLog.CustomDataSetMaker;
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;
using MELTALIO;
using ILog = DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;
using IValueType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
using LogViewBase = DRARENEX.EIKLDFHGMOFEBEPDNNFGFBCCBGAIBOIAJOMK;
using ILogGraph = CALLETO.JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP;
using ILogGraphLayout = CALLETO.LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB;
using ILogGraphCommon = CALLETO.FLGKEOOPNGOJFFIDLJJILFPHGOHMGBMJAOOL;
using ILogGraphLineUpdater = CALLETO.FLGKEOOPNGOJFFIDLJJILFPHGOHMGBMJAOOL;
using ICustomPlots = CALLETO.GMDLOEFMLNNEELIKBCEHEHPLFHLOEBMDEKGA;
using IValueTypeRegistry = DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE;
using IColumnsInfo = DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB;
using IValuesMonitor = DRARENEX.JGOEFDKIOFPHDCBIGGFBHHOJEPNLHBAFDFBA;
using IUnitsHandler = DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH;
using ILogTypeGeneral = DRARENEX.IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP;
using ColumnValueType = DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ;
using ValueTypeTitleChangedEventArgs = DRARENEX.EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK;
using ValueTypeEventArgs = DRARENEX.IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA;
using IGraphLine = MELTALIO.IGraphLine;
using ShearWaveLog = DRARENEX.DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.HMEKNBIDJPJLIJFFCMOCPFLMKCMLJJBAHNCM;
using IImageSource = ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.IFGPMMLCNLDKKOLNLEPNHOKDBMGAKJHILPDO;
using EmptyImageSource = ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.AMGCALFFGDDEJDKAIPIKAGEEFMIJGFDPHCFH;
using SingleImageDisplayBase = Fennoro.Components.Graphing.SingleImageDisplay;
using IImageDisplaySettings = EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL.IImageDisplaySettings;
using IGraphLineCollection = MELTALIO.IGraphLineCollection;
using ISingleLineGraph = MELTALIO.IXYGraph;
using IGraphBase = MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK;
using GraphLinePosition = GraphCore.YValueTypeRequest;
using EventLatch = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN;
using PlotStyleHelper = CALLETO.JLGDACCPHHKPKADFCJDJOJIOOKHIFNNKEHDJ;
using BindingManager = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC;

namespace Fennoro.Log.Graph
{
    /// <summary>
    /// Besides the graph, holds the per-panel type lists and the per-line bindings. Changes to
    /// panels and lines made here run through _eventLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC,
    /// while handlers for the graph's own events hand their work to
    /// _eventLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP.
    /// </summary>
    public class LogStackedGraph : LogViewBase, ILogGraph, ILogGraphLayout, ILogStackedGraph, System.ComponentModel.INotifyPropertyChanged, IDisposable, ILog
    {
        /// <summary>
        /// Owns the attached graph: the Graph property reads it from here, and the follow, freeze
        /// and MIP settings further down are stored here too.
        /// </summary>
        private readonly ILogGraphCommon _logGraphCommon;
        private readonly EventLatch _eventLatch;
        private readonly ISingleLogStackedGraphSettings _defaultGraphSettings;
        private readonly IValueTypeRegistry _valueTypeRegistry;
        private readonly IColumnsInfo _columnsInfo;
        private readonly IUnitsHandler _unitsHandler;
        private readonly ICustomPlots _customPlots;
        private readonly IValuesMonitor _valuesMonitor;
        /// <summary>
        /// Keyed by value type rather than by line, so every line of the same type, in any panel,
        /// is bound to one shared style entry.
        /// </summary>
        private readonly AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<IValueType, IGraphPlotStyle> _plotStyles;
        private readonly BindingManager _bindings;
        private readonly Func<IGraphPlotStyle> _plotStyleFactory;
        /// <summary>
        /// One disposable per bound graph line. Entries are added with Dictionary.Add, which throws
        /// on a duplicate key, so a line's entry must be disposed and removed before the line is
        /// bound again. Reading a line that was never bound throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<IGraphLine, IDisposable> _plotStyleBindings;
        /// <summary>
        /// Holds entries only for lines drawn on the alternate Y axis; AddSLGraphLine fills it and
        /// RemoveSecondaryAxisColorBindingIfNeeded empties it per line.
        /// </summary>
        private readonly Dictionary<IGraphLine, IDisposable> _secondaryPlotAxisColorBindings;
        /// <summary>
        /// Stays null until AttachToGraphCore fills it, and AttachToGraph uses that null to decide
        /// whether default plot styles are needed. Entry i is the primary type of panel i and may
        /// be null.
        /// </summary>
        private List<IValueType> priSLGraphTypes;
        /// <summary>
        /// Same length and order as priSLGraphTypes. A null entry means the panel has no alternate
        /// line.
        /// </summary>
        private List<IValueType> altSLGraphTypes;
        /// <summary>
        /// The secondary log seen last, kept so DetachFromOldSecondaryLog can test column
        /// availability against the log being replaced rather than the new one.
        /// </summary>
        private ILog oldSecondaryLog;
        private int glCount;

        public AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<IValueType, IGraphPlotStyle> PlotStyles
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _plotStyles; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LogStackedGraph(ILogGraphCommon logGraphCommon, EventLatch eventLatch,
            ISingleLogStackedGraphSettings defaultGraphSettings, IValueTypeRegistry valueTypeRegistry,
            IColumnsInfo columnsInfo, IUnitsHandler unitsHandler,
            ICustomPlots customPlots, IValuesMonitor valuesMonitor,
            BindingManager bindings, Func<IGraphPlotStyle> plotStyleFactory)
        {
            _plotStyles = new MIEKHPJMFGABDKBJMFGFFCBEAGIMDMLCEEGG<IValueType, IGraphPlotStyle>();
            _plotStyleBindings = new Dictionary<IGraphLine, IDisposable>();
            _secondaryPlotAxisColorBindings = new Dictionary<IGraphLine, IDisposable>();

            // Starts at -1 because AddSLGraphLine increments it before use, so the first line that
            // needs a default color gets color index 0.
            glCount = -1;
            // All ten dependencies are checked together. The exception carries no parameter name,
            // and the three collections created above already exist when it is thrown.
            if (logGraphCommon == null || eventLatch == null || defaultGraphSettings == null || valueTypeRegistry == null ||
                columnsInfo == null || unitsHandler == null || customPlots == null || valuesMonitor == null ||
                bindings == null || plotStyleFactory == null)
            {
                throw new ArgumentNullException();
            }

            _bindings = bindings;
            _plotStyleFactory = plotStyleFactory;
            _valuesMonitor = valuesMonitor;
            _eventLatch = eventLatch;
            _defaultGraphSettings = defaultGraphSettings;
            _valueTypeRegistry = valueTypeRegistry;
            _columnsInfo = columnsInfo;
            _unitsHandler = unitsHandler;
            _customPlots = customPlots;
            _logGraphCommon = logGraphCommon;
            // Subscribed here and again in AttachToGraph, which first removes it so only one
            // subscription stays.
            _logGraphCommon.GraphChanged += OnGraphChanged;
            // The four callbacks are handed over before any list exists. GetYMainValueType and
            // RepopulateGraphForUnitsChange index the type lists, so they work only once
            // AttachToGraphCore has filled them.
            _logGraphCommon.Initialize(RepopulateGraphForUnitsChange, GetYMainValueType, AttachToGraphCore, UpdateGraphCore);
        }

        /// <summary>
        /// Sets the base log and then hooks into it. If a secondary log is already present, its
        /// lines are attached (which does nothing while no graph is attached) and it is remembered
        /// as oldSecondaryLog. The values monitor is then pointed at the log, and
        /// ValuesMonitor_ValueTypeChanged is added to its event on every call, not replaced.
        /// Returns this so the call can be chained after construction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LogStackedGraph InitBaseLog(ILog baseLog)
        {
            InitBaseLogCore(baseLog);
            _logGraphCommon.InitLog(baseLog);
            if (SecondaryLog != null)
            {
                AttachToSecondaryLog();
                oldSecondaryLog = SecondaryLog;
            }
            _valuesMonitor.Log = baseLog;
            _valuesMonitor.ValueTypeChanged += ValuesMonitor_ValueTypeChanged;
            // Shear-wave data is loaded right away for a ShearWaveLog; ReloadVelocityData returns
            // at once while no graph is attached.
            if (baseLog is ShearWaveLog)
            {
                ReloadVelocityData();
            }
            return this;
        }

        /// <summary>
        /// Reads and writes the panel layout as one DefaultGraphInfo per panel, built from the type
        /// lists plus the graph's proportion and log-scale state.
        /// </summary>
        public IEnumerable<DefaultGraphInfo> GraphLayout
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The getter indexes priSLGraphTypes and altSLGraphTypes up to Graph.Count, so
                // both lists must have at least as many entries as the graph has panels.
                if (Graph == null || Graph.Count == 0) { return Enumerable.Empty<DefaultGraphInfo>(); }
                return Enumerable.Range(0, Graph.Count).Select(i =>
                {
                    // The display type comes from the panel's class. A panel that is neither image
                    // display reports Standard.
                    ColumnDisplayType type = ColumnDisplayType.Standard;
                    if (Graph[i] is SingleImageDisplay)
                        type = ColumnDisplayType.OipSingleImageDisplay;
                    if (Graph[i] is MultiImageDisplay)
                        type = ColumnDisplayType.OipMultiImageDisplay;
                    return new DefaultGraphInfo(priSLGraphTypes[i], altSLGraphTypes[i], Graph.GetProportion(i), Graph[i].Logarithmic, type);
                }).ToList().AsReadOnly();
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Writing a layout needs an attached graph; reading one without a graph just
                // yields an empty sequence.
                if (Graph == null)
                {
                    throw new InvalidOperationException(EncodedStrings.Get(81238));
                }

                // A null or empty layout leaves the panels as they are and raises no change event.
                if (value == null || !value.Any()) { return; }

                // A key counts as usable when it is the one special key accepted without checks,
                // or when the registry knows it and the base log's column map has every column the
                // type requires. An unknown key gives false.
                Func<string, bool> hasCols = key =>
                {
                    if (key == EncodedStrings.Get(108528)) { return true; }
                    IValueType vt = _valueTypeRegistry.GetValueTypeByKey(key);
                    if (vt != null) { return vt.RequiredColumns.All(ct => LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA().ContainsKey(ct)); }
                    return false;
                };

                // Every entry is validated before anything is cleared, so one unusable primary or
                // alternate key rejects the whole layout and keeps the old panels. A null
                // alternate key is allowed.
                if (value.Any(dgi => !hasCols(dgi.PriSeriesTypeKey) || (dgi.AltSeriesTypeKey != null && !hasCols(dgi.AltSeriesTypeKey))))
                {
                    throw new InvalidOperationException(EncodedStrings.Get(81376));
                }

                // Clearing raises the graph's Cleared event. Its handler, SlGraph_Cleared,
                // disposes line bindings and empties both type lists, so the loop below rebuilds
                // them from position zero.
                Graph.Clear();
                foreach (var dgi in value)
                {
                    // Image panels ignore the entry's keys. InitSingleImageDisplay adds a panel
                    // only while the graph has no single-image panel, whereas each multi-image
                    // entry adds one.
                    if (dgi.GraphType == ColumnDisplayType.OipSingleImageDisplay)
                    {
                        InitSingleImageDisplay();
                    }
                    else if (dgi.GraphType == ColumnDisplayType.OipMultiImageDisplay)
                    {
                        AddMultiImageDisplay();
                    }
                    else
                    {
                        addGraph(dgi.PriSeriesTypeKey, dgi.AltSeriesTypeKey, dgi.Logarithmic);
                    }
                }
                // Proportions are set only after all panels exist and are applied by position in
                // value. For example, entries with 0.5, 0.25 and 0.25 set panels 0, 1 and 2.
                foreach (var rec in value.Select((dgi, i) => new { Ind = i, dgi.Proportion }))
                {
                    Graph.SetProportion(rec.Ind, rec.Proportion);
                }
                // Raised once more after the whole layout is built, on top of the events raised by
                // each add call.
                OnGraphLayoutChanged();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addGraph(string priKey, string altKey, bool log)
        {
            // Both keys go straight to the registry, and whatever it returns for them, including
            // for a null alternate key, becomes the panel's types.
            AddGraph(_valueTypeRegistry.GetValueTypeByKey(priKey), _valueTypeRegistry.GetValueTypeByKey(altKey), log);
        }

        public event EventHandler GraphLayoutChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnGraphLayoutChanged()
        {
            // The delegate is copied to a local first, so an unsubscribe between the null check
            // and the call cannot leave a null to invoke. PropertyChanged for GraphLayout follows.
            var h = GraphLayoutChanged;
            if (h != null) { h(this, EventArgs.Empty); }
            OnPropertyChanged(PropertyNames.Of<LogStackedGraph, IEnumerable<DefaultGraphInfo>>(this, lsg => lsg.GraphLayout));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddGraph(IValueType priType) { AddGraph(priType, null, false); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddGraph(IValueType priType, bool log) { AddGraph(priType, null, log); }

        /// <summary>
        /// Appends a panel at the end of the stack. The types are added to the lists first, so the
        /// new panel's index Graph.Count - 1 lines up with the new entries. Within the panel, the
        /// primary line is added before the alternate one, keeping the rule that GraphLines[0] is
        /// primary and GraphLines[1] is alternate. ReloadCustomTypes, ReloadVelocityData and
        /// ValuesMonitor_ValueTypeChanged rely on that rule. A null primary type leaves the panel
        /// without lines.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddGraph(IValueType priType, IValueType altType, bool log)
        {
            if (Graph == null)
            {
                throw new InvalidOperationException(EncodedStrings.Get(81426));
            }

            priSLGraphTypes.Add(priType);
            altSLGraphTypes.Add(altType);

            _eventLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() =>
            {
                var silg = Graph.AddGraph();
                // The new panel takes its elevation mode from the stacked graph that owns it.
                silg.ElevationMode = silg.Parent.ElevationMode;
                silg.Logarithmic = log;
                if (priType != null) AddSLGraphLine(silg.GraphLines, priType, false);
                if (altType != null) AddSLGraphLine(silg.GraphLines, altType, true);
                UpdateGraphTitle(silg, priType, altType);
                // Scaling is chosen in this order. With no data rows, both axes get the default
                // range for their type. When AutoscaleWholeGraphOnAddOrChange is set, or this is
                // the only panel, only the new panel autoscales. Otherwise the shared helper
                // rescales all axes.
                if (DataTable.Count == 0)
                {
                    _logGraphCommon.SetDefaultRange(silg.YAxis, priType);
                    _logGraphCommon.SetDefaultRange(silg.AltYAxis, altType);
                }
                else if (AutoscaleWholeGraphOnAddOrChange || Graph.Count == 1)
                {
                    silg.AutoScale();
                }
                else
                {
                    _logGraphCommon.ScaleAxes();
                }
                // When both types share a unit, the two Y axes get one common range, set after the
                // scaling above so it replaces whatever that produced.
                if (priType != null && altType != null && _logGraphCommon.HaveSameUnit( priType, altType ) ) SynchYAxes(silg);
                // Handlers are attached after the lines were added, so those additions never
                // reached them.
                silg.GraphLines.Cleared += SlGraphLines_Cleared;
                silg.GraphLines.ItemAdded += SlGraphLines_ItemAdded;
                silg.GraphLines.ItemRemoved += SlGraphLines_ItemRemoved;
                silg.AutoScaled += SlGraph_AutoScaled;
                ResetAxesFreeze();
            });
            OnGraphLayoutChanged();
        }

        /// <summary>
        /// Adds at most one single-image panel: when one already exists, nothing is added but the
        /// layout event is still raised. The type lists get the registry's type for a fixed key,
        /// with no alternate type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitSingleImageDisplay()
        {
            if (!Graph.Any(x => x is SingleImageDisplayBase))
            {
                priSLGraphTypes.Add(_valueTypeRegistry.GetValueTypeByKey(EncodedStrings.Get(81466)));
                altSLGraphTypes.Add(null);
                _eventLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => AddSingleImageDisplay(Graph, _defaultGraphSettings));
            }
            OnGraphLayoutChanged();
        }

        /// <summary>
        /// Unlike the single-image case, there is no limit here; each call appends one more
        /// multi-image panel along with its type entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddMultiImageDisplay()
        {
            priSLGraphTypes.Add(_valueTypeRegistry.GetValueTypeByKey(EncodedStrings.Get(81494)));
            altSLGraphTypes.Add(null);
            _eventLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => AddMultiImageDisplay(Graph));
            OnGraphLayoutChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private SingleImageDisplay AddSingleImageDisplay(IStackedLineGraph graph, IImageDisplaySettings settings)
        {
            // If the base log gives no images, an empty source still adds a panel so the panel
            // list stays aligned with the type lists; that empty panel is returned (the caller sets
            // up every panel it gets back).
            if (KAGOGDPHAKAPHFEHGMCHKBOPKCIOGDMICMNL() is IImageSource)
            {

                var simg = graph.AddSingleImageDisplay((IImageSource)KAGOGDPHAKAPHFEHGMCHKBOPKCIOGDMICMNL(), settings);
                // Only a panel backed by the log's image source gets this title; the empty-source
                // panel keeps its default text.
                simg.Text = EncodedStrings.Get(81522);
                return simg;
            }
            else
            {
                return graph.AddSingleImageDisplay(new EmptyImageSource(), settings);
            }
        }

        /// <summary>
        /// Works like AddSingleImageDisplay: the base log's image source is used when it is one,
        /// otherwise an empty source, so a panel is added either way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private MultiImageDisplay AddMultiImageDisplay(IStackedLineGraph graph)
        {
            if (KAGOGDPHAKAPHFEHGMCHKBOPKCIOGDMICMNL() is IImageSource)
            {
                MultiImageDisplay mimg = graph.AddMultiImageDisplay((IImageSource)KAGOGDPHAKAPHFEHGMCHKBOPKCIOGDMICMNL());
                mimg.Text = EncodedStrings.Get(81552);
                return mimg;
            }
            else
            {
                return graph.AddMultiImageDisplay(new EmptyImageSource());
            }
        }

        /// <summary>
        /// Passes a null alternate type, so any existing alternate line is removed and the
        /// alternate axis is hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetGraphType(int graphInd, IValueType priType)
        {
            SetGraphTypes(graphInd, priType, null);
        }

        /// <summary>
        /// Replaces both types of panel graphInd. The panel is read before the latch, so an
        /// out-of-range index throws before anything changes. Inside the latch, every line's
        /// bindings and order handler are released before the lines are cleared. Reading
        /// _plotStyleBindings[gl] throws if a line was never bound. New lines are added primary
        /// first, then alternate, and only axes whose type reference changed lose their freeze.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetGraphTypes(int graphInd, IValueType priType, IValueType altType)
        {
            if (Graph == null)
            {
                throw new InvalidOperationException(EncodedStrings.Get(81582));
            }

            // Declared outside the lambda because the single-panel branch and the multi-panel
            // branch below both use them to put the X range back.
            float oldXMin = 0;
            float oldXMax = 0;
            var silg = Graph[graphInd];
            _eventLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() =>
            {
                // Remove old lines and arrange bindings properly, then clear the line list.
                foreach (var gl in silg.GraphLines)
                {
                    gl.OrderChanged -= SlGraphLine_OrderChanged;
                    var b = _plotStyleBindings[gl];
                    _plotStyleBindings.Remove(gl);
                    b.Dispose();
                    RemoveSecondaryAxisColorBindingIfNeeded(gl);
                }
                silg.GraphLines.Clear();

                // The alternate axis is shown or hidden only on a change between none and some.
                // Going from alternate type A to alternate type B leaves its visibility as it was.
                if (altSLGraphTypes[graphInd] == null && altType != null) { silg.AltYAxis.Visible = true; }
                else if (altSLGraphTypes[graphInd] != null && altType == null) { silg.AltYAxis.Visible = false; }
                var oldPri = priSLGraphTypes[graphInd];
                var oldAlt = altSLGraphTypes[graphInd];
                priSLGraphTypes[graphInd] = priType;
                altSLGraphTypes[graphInd] = altType;

                if (priType != null) AddSLGraphLine(silg.GraphLines, priType, false);
                if (altType != null) AddSLGraphLine(silg.GraphLines, altType, true);
                UpdateGraphTitle(silg, priType, altType);

                // This is a reference comparison, so setting the same type object again keeps the
                // axis frozen.
                if (priType != oldPri) _logGraphCommon.UnfreezeAxis(silg.YAxis);
                if (altType != oldAlt) _logGraphCommon.UnfreezeAxis(silg.AltYAxis);

                if (DataTable.Count == 0)
                {
                    _logGraphCommon.SetDefaultRange(silg.YAxis, priType);
                    _logGraphCommon.SetDefaultRange(silg.AltYAxis, altType);
                }
                else if (AutoscaleWholeGraphOnAddOrChange || Graph.Count == 1)
                {
                    // With a single panel, the X range is set to an inverted extreme (Min
                    // float.MaxValue, Max float.MinValue) so AutoScale has to derive it from the
                    // data. If a bound is still at that extreme afterwards, there was no data, and
                    // the previous range is put back. For example, 100..500 comes back when the
                    // new type has no values.
                    if (1 == Graph.Count)
                    {
                        oldXMin = silg.XAxis.Min;
                        oldXMax = silg.XAxis.Max;
                        silg.XAxis.Min = float.MaxValue;
                        silg.XAxis.Max = float.MinValue;
                    }
                    silg.AutoScale();
                    if (1 == Graph.Count)
                    {
                        if (silg.XAxis.Min == float.MaxValue || silg.XAxis.Max == float.MinValue)
                        {
                            silg.XAxis.Min = oldXMin;
                            silg.XAxis.Max = oldXMax;
                        }
                    }
                }
                else
                {
                    // Track the things we might change so we can restore them.
                    bool priChanged = oldAlt != altType;
                    bool altChanged = oldPri != priType;

                    float secMin = 0;
                    float secMax = 0;
                    // A range is saved only when exactly one flag is set: the AltYAxis range when
                    // only altChanged is true, the YAxis range when only priChanged is true. With
                    // both flags set, both axes keep the autoscaled ranges.
                    if (altChanged && !priChanged)
                    {
                        secMin = silg.AltYAxis.Min;
                        secMax = silg.AltYAxis.Max;
                    }
                    else if (priChanged && !altChanged)
                    {
                        secMin = silg.YAxis.Min;
                        secMax = silg.YAxis.Max;
                    }

                    // If the range has changed for one or both of the axes, we need to autoscale and then put things back where they were.
                    if (priChanged || altChanged)
                    {
                        // The X range is restored right after AutoScale, so in a multi-panel graph
                        // only the Y axes of this panel move.
                        oldXMin = silg.XAxis.Min;
                        oldXMax = silg.XAxis.Max;
                        silg.AutoScale();
                        silg.XAxis.Min = oldXMin;
                        silg.XAxis.Max = oldXMax;
                    }

                    // Restore the range remembered for the axis whose type did not change.
                    if (altChanged && !priChanged)
                    {
                        silg.AltYAxis.Min = secMin;
                        silg.AltYAxis.Max = secMax;
                    }
                    else if (priChanged && !altChanged)
                    {
                        silg.YAxis.Min = secMin;
                        silg.YAxis.Max = secMax;
                    }
                }

                // Run last so that, for two types with the same unit, the shared range replaces
                // whatever the scaling above left on either axis.
                if (priType != null && altType != null && _logGraphCommon.HaveSameUnit( priType, altType ) ) SynchYAxes(silg);
            });
            // Raised after every call, even when the types given equal the current ones.
            OnGraphLayoutChanged();
        }

        /// <summary>
        /// An index at or past the end gives null rather than throwing; a negative index still
        /// throws from the list indexer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IValueType GetGraphPrimaryType(int graphInd)
        {
            if (graphInd >= priSLGraphTypes.Count) { return null; }
            return priSLGraphTypes[graphInd];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IValueType GetGraphAlternateType(int graphInd)
        {
            if (graphInd >= altSLGraphTypes.Count) { return null; }
            return altSLGraphTypes[graphInd];
        }

        /// <summary>
        /// False by default. AddGraph and SetGraphTypes read it when deciding between autoscaling
        /// one panel and rescaling through the shared helper.
        /// </summary>
        private bool _autoscaleWholeGraphOnAddOrChange;
        public bool AutoscaleWholeGraphOnAddOrChange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _autoscaleWholeGraphOnAddOrChange; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _autoscaleWholeGraphOnAddOrChange = value;
                OnPropertyChanged(PropertyNames.Of<LogStackedGraph, bool>(this, lsg => lsg.AutoscaleWholeGraphOnAddOrChange));
            }
        }

        /// <summary>
        /// Built once from its stored pattern and shared by all instances; RegexOptions.Compiled
        /// pays the compile cost at type initialisation instead of on each match.
        /// </summary>
        private static readonly Regex minMaxRegex = new Regex(EncodedStrings.Get(81708), RegexOptions.Compiled);

        public Regex MinMaxRegex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return minMaxRegex; }
        }

        /// <summary>
        /// The value lives in _logGraphCommon; this property only forwards it and raises
        /// PropertyChanged.
        /// </summary>
        public bool XAxesFreezeAllowed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _logGraphCommon.XAxesFreezeAllowed; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _logGraphCommon.XAxesFreezeAllowed = value;
                OnPropertyChanged(PropertyNames.Of<LogStackedGraph, bool>(this, lsg => lsg.XAxesFreezeAllowed));
            }
        }

        public bool YAxesFreezeAllowed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _logGraphCommon.YAxesFreezeAllowed; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _logGraphCommon.YAxesFreezeAllowed = value;
                OnPropertyChanged(PropertyNames.Of<LogStackedGraph, bool>(this, lsg => lsg.YAxesFreezeAllowed));
            }
        }

        /// <summary>
        /// Attaches to a new graph, detaching from any current one first. On the very first attach,
        /// the type lists are still null, default plot styles are applied and a layout change is
        /// raised. A later attach after DetachFromGraph keeps the existing lists and styles, so the
        /// panels are rebuilt from them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AttachToGraph(IStackedLineGraph graph)
        {
            if (Graph != null) { DetachFromGraph(); }
            // DetachFromGraph unsubscribes from GraphChanged, so it is subscribed again here, once.
            _logGraphCommon.GraphChanged -= OnGraphChanged;
            _logGraphCommon.GraphChanged += OnGraphChanged;
            // Read before _logGraphCommon.AttachToGraph, so a list filled during that call does
            // not hide that this is the first attach.
            var needsDefaultGraphs = priSLGraphTypes == null;
            _logGraphCommon.AttachToGraph(graph);
            _eventLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() =>
            {
                // Pairs each primary type with the alternate type and panel at the same index,
                // then keeps the pairs with an alternate in the same unit. The query is lazy and
                // is evaluated by the foreach inside the latch.
                var synchedGraphs = priSLGraphTypes
                    .Select((vt, ind) => new { Pri = vt, Alt = altSLGraphTypes[ind], SLGraph = Graph[ind] })
                    .Where(rec => rec.Alt != null && _logGraphCommon.HaveSameUnit(rec.Pri, rec.Alt))
                    .Select(rec => rec.SLGraph);
                foreach (var silg in synchedGraphs) { SynchYAxes(silg); }
            });
            if (needsDefaultGraphs)
            {
                // Tries the settings helper with the log type, current layout and PlotStyles
                // first; the settings object's own defaults are used only if that returns false.
                if (!GraphSettingsHelper.TryApplyDefaultPlotStyles(_defaultGraphSettings, LogTypeGeneral, GraphLayout, PlotStyles))
                {
                    _defaultGraphSettings.SetDefaultPlotStyles(LogType, PlotStyles, GraphView.SingleLog);
                }
                OnGraphLayoutChanged();
            }
            // Runs on every attach. It does something only for panels whose primary or alternate
            // type is a ShearWaveValueType.
            ReloadVelocityData();
        }

        public IStackedLineGraph Graph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _logGraphCommon.Graph; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetAxesFreeze()
        {
            _logGraphCommon.ResetAxesFreeze();
        }

        /// <summary>
        /// Explicit interface member that returns the same graph, cast to IGraphBase.
        /// </summary>
        IGraphBase ILogGraph.Graph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (IGraphBase)_logGraphCommon.Graph; }
        }

        public event EventHandler GraphChanged;
        
        /// <summary>
        /// Passes the original sender on, then raises PropertyChanged for Graph.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnGraphChanged(object sender, EventArgs e)
        {
            var h = GraphChanged; if (h != null) { h(sender, e); }
            OnPropertyChanged(PropertyNames.Of<LogStackedGraph, IStackedLineGraph>(this, lsg => lsg.Graph));
        }

        #region ILogGraph members

        /// <summary>
        /// Throws InvalidCastException for a graph that is not an IStackedLineGraph.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void ILogGraph.AttachToGraph(IGraphBase graph) { AttachToGraph((IStackedLineGraph)graph); }

        /// <summary>
        /// Undoes the subscriptions made by AttachToGraphCore and AddGraph and disposes all line
        /// bindings. _logGraphCommon is detached last, so Graph can still be read during the
        /// cleanup. The type lists and PlotStyles are kept, so the next AttachToGraph rebuilds the
        /// same panels with the same styles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DetachFromGraph()
        {
            // This unsubscribes from GraphChanged even when no graph is attached, so after Dispose
            // this object no longer forwards graph changes; AttachToGraph subscribes again.
            if (_logGraphCommon != null) { _logGraphCommon.GraphChanged -= OnGraphChanged; }
            if (Graph == null) { return; }
            Graph.GraphRemoved -= SlGraph_GraphRemoved;
            Graph.Cleared -= SlGraph_Cleared;
            Graph.GraphAdded -= SlGraph_GraphAdded;
            Graph.GraphsSwapped -= SlGraph_GraphsSwapped;
            Graph.AutoScaled -= SlGraph_AutoScaled;
            Graph.GraphProportionChanged -= SlGraph_GraphProportionChanged;
            Graph.LogScaleChanged -= Graph_LogScaleChanged;

            // Both dictionaries are disposed and emptied here, since the lines they refer to
            // belong to the graph being left.
            foreach (var b in _plotStyleBindings.Values.Concat(_secondaryPlotAxisColorBindings.Values)) { b.Dispose(); }
            _plotStyleBindings.Clear();
            _secondaryPlotAxisColorBindings.Clear();

            for (var i = 0; i < Graph.Count; i++)
            {
                var graphLines = Graph[i].GraphLines;
                graphLines.ItemAdded -= SlGraphLines_ItemAdded;
                graphLines.ItemRemoved -= SlGraphLines_ItemRemoved;
                graphLines.Cleared -= SlGraphLines_Cleared;
                foreach (var gl in Graph[i].GraphLines) { gl.OrderChanged -= SlGraphLine_OrderChanged; }
            }

            // Only the first annotation with this name is removed.
            var an = this.Graph.Annotations.FirstOrDefault(x => x.Name == EncodedStrings.Get(108556));
            if (an != null) { this.Graph.RemoveAnnotation(an); }

            _logGraphCommon.DetachFromGraph();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateGraph()
        {
            _logGraphCommon.UpdateGraph();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PopulateGraphLine(IGraphLine gl, IValueType yType)
        {
            _logGraphCommon.PopulateGraphLine(gl, yType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateGraphLine(IGraphLine gl, IValueType yType)
        {
            ((ILogGraphLineUpdater)_logGraphCommon).UpdateGraphLine(gl, yType);
        }

        /// <summary>
        /// Unlike the neighbouring settings, its setter raises no PropertyChanged.
        /// </summary>
        public bool MipResponseGraph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _logGraphCommon.MipResponseGraph; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _logGraphCommon.MipResponseGraph = value; }
        }

        public bool NewDataFollow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _logGraphCommon.NewDataFollow; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _logGraphCommon.NewDataFollow = value;
                OnPropertyChanged(PropertyNames.Of<LogStackedGraph, bool>(this, lsg => lsg.NewDataFollow));
            }
        }

        public int NewDataFollowRange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _logGraphCommon.NewDataFollowRange; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _logGraphCommon.NewDataFollowRange = value;
                OnPropertyChanged(PropertyNames.Of<LogStackedGraph, int>(this, lsg => lsg.NewDataFollowRange));
            }
        }

        public int NewDataExpandIncrement
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _logGraphCommon.NewDataExpandIncrement; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _logGraphCommon.NewDataExpandIncrement = value;
                OnPropertyChanged(PropertyNames.Of<LogStackedGraph, int>(this, lsg => lsg.NewDataExpandIncrement));
            }
        }

        public int NewDataExpandMinRange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _logGraphCommon.NewDataExpandMinRange; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _logGraphCommon.NewDataExpandMinRange = value;
                OnPropertyChanged(PropertyNames.Of<LogStackedGraph, int>(this, lsg => lsg.NewDataExpandMinRange));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReloadCustomTypes()
        {
            if (Graph == null) { return; }
            for (int i = 0; i < priSLGraphTypes.Count; i++)
            {
                if (priSLGraphTypes[i] is CustomValueType)
                {
                    UpdateGraphLine(Graph[i].GraphLines[0], priSLGraphTypes[i]);
                }
                if (altSLGraphTypes[i] is CustomValueType)
                {
                    UpdateGraphLine(Graph[i].GraphLines[1], altSLGraphTypes[i]);
                }
            }
            Graph.Invalidate();
        }

        /// <summary>
        /// Reloads shear-wave lines from the current log. The axis caption is set to the type's
        /// Name, unlike other lines, which use GetValueTypeTitle. A panel with shear-wave types on
        /// both axes is autoscaled twice, once per line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReloadVelocityData()
        {
            if (Graph == null) { return; }
            for (int i = 0; i < priSLGraphTypes.Count; i++)
            {
                if (priSLGraphTypes[i] is ShearWaveValueType)
                {
                    UpdateGraphLine(Graph[i].GraphLines[0], priSLGraphTypes[i]);
                    UpdateGraphTitle(Graph[i], priSLGraphTypes[i], altSLGraphTypes[i]);
                    Graph[i].YAxis.Text = priSLGraphTypes[i].Name;
                    Graph[i].AutoScale();
                }
                if (altSLGraphTypes[i] is ShearWaveValueType)
                {
                    UpdateGraphLine(Graph[i].GraphLines[1], altSLGraphTypes[i]);
                    UpdateGraphTitle(Graph[i], priSLGraphTypes[i], altSLGraphTypes[i]);
                    Graph[i].AltYAxis.Text = altSLGraphTypes[i].Name;
                    Graph[i].AutoScale();
                }
            }
            Graph.Invalidate();
        }

        /// <summary>
        /// Passes float.NegativeInfinity, the lowest float value, as repopFromX to every line
        /// update made by UpdateGraphCore.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ForceUpdate()
        {
            UpdateGraphCore(float.NegativeInfinity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<IValueType> GetAllowedValueTypes()
        {
            return _logGraphCommon.GetAllowedValueTypes();
        }

        public event EventHandler OnDisposing;

        /// <summary>
        /// Subscribers to OnDisposing are called while the graph is still attached; the detach
        /// follows. The values-monitor subscription made in InitBaseLog is left in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            var h = OnDisposing; if (h != null) { h(this, EventArgs.Empty); }
            DetachFromGraph();
        }

        #endregion

        /// <summary>
        /// Updates axis and panel captions when a value type's title changes, but only while a
        /// graph is attached. If the renamed type is the X type, looked up from the columns info by
        /// the log type's column, only the X axis caption changes. Otherwise every panel using it
        /// as primary or alternate gets its axis caption updated, and fluorescence primaries also
        /// get a new panel title. The base handler runs in every case.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnValueTypeTitleChanged(ValueTypeTitleChangedEventArgs e)
        {
            if (Graph != null)
            {
                _eventLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() =>
                {
                    var xVt = _columnsInfo.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[LogTypeGeneral.NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC()];
                    if (e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN() == xVt)
                    {
                        Graph.XAxis.Text = GetValueTypeTitle(xVt);
                    }
                    else
                    {
                        // A type can be used by several panels, so every matching index is
                        // updated, not just the first.
                        var priRecs = priSLGraphTypes.Select((vt, ind) => new { VT = vt, Ind = ind })
                            .Where(r => r.VT == e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN());
                        foreach (var r in priRecs)
                        {
                            Graph[r.Ind].YAxis.Text = GetValueTypeTitle(e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN());
                            // A panel's primary type need not be a ColumnValueType (hydrostatic and
                            // other derived types are not); those have no column type to check.
                            ColumnType? ctype = (e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN() as ColumnValueType)?.ColumnType;
                            if (ctype == ColumnType.Fluorescence || ctype == ColumnType.Fluorescence2)
                                UpdateGraphTitle(Graph[r.Ind], priSLGraphTypes[r.Ind], altSLGraphTypes[r.Ind]);
                        }
                        var altRecs = altSLGraphTypes.Select((vt, ind) => new { VT = vt, Ind = ind })
                            .Where(r => r.VT == e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN());
                        foreach (var r in altRecs)
                        {
                            Graph[r.Ind].AltYAxis.Text = GetValueTypeTitle(e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN());
                        }
                    }
                });
            }
            base.OnValueTypeTitleChanged(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ValuesMonitor_ValueTypeChanged(Object sender, ValueTypeEventArgs e)
        {
            if (Graph == null) { return; }
            bool any = false;
            for (int i = 0; i < Graph.Count; i++)
            {
                IGraphLineCollection gls = Graph[i].GraphLines;
                if (priSLGraphTypes[i] == e.ValueType)
                {
                    PopulateGraphLine(gls[0], e.ValueType);
                    any = true;
                }
                if (altSLGraphTypes[i] == e.ValueType)
                {
                    PopulateGraphLine(gls[1], e.ValueType);
                    any = true;
                }
            }
            if (any) { Graph.AutoScale(); Graph.Invalidate(); }
        }

        /// <summary>
        /// The old log is detached before the new one is attached, and oldSecondaryLog is updated
        /// only after both steps, because DetachFromOldSecondaryLog reads it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnSecondaryLogChanged()
        {
            if (oldSecondaryLog != null) { DetachFromOldSecondaryLog(); }
            if (SecondaryLog != null) { AttachToSecondaryLog(); }
            oldSecondaryLog = SecondaryLog;
            base.OnSecondaryLogChanged();
        }

        /// <summary>
        /// Given to _logGraphCommon as a callback. Each line is repopulated with the type chosen by
        /// its UseAltY flag rather than by its position in the panel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RepopulateGraphForUnitsChange()
        {
            for (int i = 0; i < Graph.Count; i++)
            {
                foreach (var gl in Graph[i].GraphLines)
                {
                    PopulateGraphLine(gl, gl.UseAltY ? altSLGraphTypes[i] : priSLGraphTypes[i]);
                }
            }
        }

        /// <summary>
        /// Given to _logGraphCommon as a callback: IsMainY selects the primary list, otherwise the
        /// alternate one, at SeriesIndex. An index past the end throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IValueType GetYMainValueType(GraphLinePosition p)
        {
            return p.IsMainY
                ? priSLGraphTypes[p.SeriesIndex]
                : altSLGraphTypes[p.SeriesIndex];
        }

        /// <summary>
        /// Builds every panel on the given graph, which it clears first. If no types are stored
        /// yet, they come from the default graphs for this log type, or from the log type itself
        /// when there are none. Default plot styles are loaded when PlotStyles is empty. Each panel
        /// then gets its lines, or a custom plot, plus its title and line-collection handlers.
        /// Graph-level handlers are attached last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AttachToGraphCore(IStackedLineGraph graph)
        {
            ILogTypeGeneral valueMode = LogTypeGeneral;
            IList<DefaultGraphInfo> defaultGraphs = null;
            List<bool> logList = new List<bool>();
            List<ColumnDisplayType> typelist = new List<ColumnDisplayType>();
            graph.Clear();
            
            if (priSLGraphTypes == null)
            {
                defaultGraphs = _defaultGraphSettings.GetDefaultGraphs(LogTypeGeneral, GraphView.SingleLog);
                if (defaultGraphs != null)
                {
                    // Rewrites the default entries to fit the log. An entry stays only if its
                    // primary or alternate type is available. An unavailable alternate is dropped,
                    // and an unavailable primary is replaced by the alternate. A custom-plot
                    // primary loses its alternate, and a custom-plot alternate moves up to
                    // primary. For example, unavailable A with available B becomes primary B with
                    // no alternate.
                    defaultGraphs = defaultGraphs
                        .Select(
                            x =>
                                new
                                {
                                    PriType = _valueTypeRegistry.GetValueTypeByKey(x.PriSeriesTypeKey),
                                    AltType = _valueTypeRegistry.GetValueTypeByKey(x.AltSeriesTypeKey),
                                    Prop = x.Proportion,
                                    Log = x.Logarithmic,
                                    Type = x.GraphType
                                })
                        .Where(
                            x =>
                                ValueTypeAvailability.IsAvailable(x.PriType, KAGOGDPHAKAPHFEHGMCHKBOPKCIOGDMICMNL()) ||
                                (x.AltType != null && ValueTypeAvailability.IsAvailable(x.AltType, KAGOGDPHAKAPHFEHGMCHKBOPKCIOGDMICMNL())))
                        .Select(
                            x =>
                                x.AltType == null || ValueTypeAvailability.IsAvailable(x.AltType, KAGOGDPHAKAPHFEHGMCHKBOPKCIOGDMICMNL())
                                    ? x
                                    : new { x.PriType, AltType = default(IValueType), x.Prop, x.Log, x.Type })
                        .Select(
                            x =>
                                ValueTypeAvailability.IsAvailable(x.PriType, KAGOGDPHAKAPHFEHGMCHKBOPKCIOGDMICMNL())
                                    ? x
                                    : new { PriType = x.AltType, AltType = default(IValueType), x.Prop, x.Log, x.Type })
                        .Select(
                            x =>
                                _customPlots.GetGraph(x.PriType) == null
                                    ? x
                                    : new { x.PriType, AltType = default(IValueType), x.Prop, x.Log, x.Type })
                        .Select(
                            x =>
                                _customPlots.GetGraph(x.AltType) == null
                                    ? x
                                    : new { PriType = x.AltType, AltType = default(IValueType), x.Prop, x.Log, x.Type })
                        .Select(
                            x => new DefaultGraphInfo(x.PriType, x.AltType, x.Prop, x.Log, x.Type))
                        .ToList();
                }
                // New lists are created here only; when the lists already existed, the stored
                // types are used unchanged.
                priSLGraphTypes = new List<IValueType>();
                altSLGraphTypes = new List<IValueType>();
                // Without usable defaults, the count N comes from
                // valueMode.DKEDHFBDBGKDMCGCMDDOHJEHOBGEPMMLLMGI(). The primaries are the first N
                // column types, mapped through the columns info. The alternates, where
                // ColumnType.None maps to null, are cut or padded with nulls to N. For example, N
                // = 4 with two alternates gives those two followed by two nulls.
                if (defaultGraphs == null || defaultGraphs.Count == 0)
                {
                    priSLGraphTypes.AddRange(valueMode.MNFBLDCBGLPNFPMKPOLFPPENGBBOPCGGNKIJ()
                        .Take(valueMode.DKEDHFBDBGKDMCGCMDDOHJEHOBGEPMMLLMGI())
                        .Select(ct => _columnsInfo.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ct]));
                    var allVts = valueMode.GJBHHAOINJFAGJDJOGAGDENGDHDDKEFMFGKF()
                        .Select(ct => ct != ColumnType.None ? _columnsInfo.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ct] : null);
                    if (allVts.Count() >= valueMode.DKEDHFBDBGKDMCGCMDDOHJEHOBGEPMMLLMGI())
                    {
                        altSLGraphTypes.AddRange(allVts.Take(valueMode.DKEDHFBDBGKDMCGCMDDOHJEHOBGEPMMLLMGI()));
                    }
                    else
                    {
                        altSLGraphTypes.AddRange(allVts);
                        altSLGraphTypes.AddRange(Enumerable.Repeat<IValueType>(null, valueMode.DKEDHFBDBGKDMCGCMDDOHJEHOBGEPMMLLMGI() - allVts.Count()));
                    }
                    typelist = valueMode.KMPENIOEHHJIENEGHOMFCKODILMJBBJHKJLH().ToList();
                }
                else
                {
                    // The types are looked up again from the keys stored in each DefaultGraphInfo
                    // built above.
                    priSLGraphTypes.AddRange(defaultGraphs.Select(x => _valueTypeRegistry.GetValueTypeByKey(x.PriSeriesTypeKey)));
                    altSLGraphTypes.AddRange(defaultGraphs.Select(x => _valueTypeRegistry.GetValueTypeByKey(x.AltSeriesTypeKey)));
                    logList.AddRange(defaultGraphs.Select(x => x.Logarithmic));
                    typelist.AddRange(defaultGraphs.Select(x => x.GraphType));
                }
            }

            // Load the default plot styles when none are set yet.
            if (_plotStyles.Count == 0)
            {
                // Each default entry gets a new style from the factory, combined with the stored
                // value by PlotStyleHelper.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI.
                var dict = _defaultGraphSettings.GetDefaultPlotStyles(LogType, GraphView.SingleLog);
                if (dict != null)
                {
                    foreach (var kvp in dict)
                    {
                        _plotStyles.Add(kvp.Key, PlotStyleHelper.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(_plotStyleFactory(), kvp.Value));
                    }
                }
            }

            for (int i = 0; i < priSLGraphTypes.Count; i++)
            {
                // When typelist is shorter than the type lists, the missing entries fall back to
                // the default ColumnDisplayType.
                ColumnDisplayType type = typelist.Count > i ? typelist[i] : default(ColumnDisplayType);
                ISingleLineGraph silg;
                if (type == ColumnDisplayType.OipSingleImageDisplay)
                {
                    // When the base log gives no images, this is a panel with an empty image
                    // source, set up below as any other.
                    silg = AddSingleImageDisplay(graph, _defaultGraphSettings);
                }
                else if (type == ColumnDisplayType.OipMultiImageDisplay)
                {
                    silg = AddMultiImageDisplay(graph);
                }
                else
                {
                    // A standard panel reuses the graph's panel at the same index if one exists,
                    // otherwise a new one is added. The reused panel is cast to SingleLineGraph.
                    silg = i < graph.Count ? (SingleLineGraph) graph[i] : graph.AddGraph();
                }

                // Only default graphs fill logList, so panels from stored or log-derived types
                // keep their panel's log setting.
                if (logList.Count > i) { silg.Logarithmic = logList[i]; }

                // Old lines are cleared before new ones are added, so a reused panel does not keep
                // lines from before.
                if (silg.GraphLines != null) { silg.GraphLines.Clear(); }
                // A panel whose primary type has a custom plot is drawn by that plot, and its
                // alternate type gets no line of its own.
                var customPlot = _customPlots.GetGraph(priSLGraphTypes[i]);
                if (customPlot != null)
                {
                    customPlot.AttachToGraph(KAGOGDPHAKAPHFEHGMCHKBOPKCIOGDMICMNL(), silg);
                }
                else
                {
                    if (priSLGraphTypes[i] != null) { AddSLGraphLine(silg.GraphLines, priSLGraphTypes[i], false); }
                    if (altSLGraphTypes[i] != null) { AddSLGraphLine(silg.GraphLines, altSLGraphTypes[i], true); }
                }
                UpdateGraphTitle(silg, priSLGraphTypes[i], altSLGraphTypes[i]);
                // Attached after the lines were added, so those additions did not reach these
                // handlers.
                silg.GraphLines.ItemAdded += SlGraphLines_ItemAdded;
                silg.GraphLines.ItemRemoved += SlGraphLines_ItemRemoved;
                silg.GraphLines.Cleared += SlGraphLines_Cleared;
            }

            if (defaultGraphs != null)
            {
                // Proportions come only from default graphs. Index i matches panel i, because the
                // loop above added one panel per type-list entry.
                for (int i = 0; i < defaultGraphs.Count; i++)
                {
                    graph.SetProportion(i, defaultGraphs[i].Proportion);
                }
            }

            // The same seven handlers are removed in DetachFromGraph.
            graph.GraphRemoved += SlGraph_GraphRemoved;
            graph.Cleared += SlGraph_Cleared;
            graph.GraphAdded += SlGraph_GraphAdded;
            graph.GraphsSwapped += SlGraph_GraphsSwapped;
            graph.AutoScaled += SlGraph_AutoScaled;
            graph.GraphProportionChanged += SlGraph_GraphProportionChanged;
            graph.LogScaleChanged += Graph_LogScaleChanged;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Graph_LogScaleChanged(object sender, EventArgs e)
        {
            OnGraphLayoutChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SlGraph_GraphProportionChanged(object sender, GraphProportionChangedEventArgs e)
        {
            OnGraphLayoutChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateGraphCore(float repopFromX)
        {
            for (int i = 0; i < Graph.Count; ++i)
            {
                var silg = Graph[i];
                var customPlot = _customPlots.GetGraph(priSLGraphTypes[i]);
                if (customPlot != null)
                {
                    customPlot.UpdateGraph(KAGOGDPHAKAPHFEHGMCHKBOPKCIOGDMICMNL(), silg, repopFromX);
                }
                else
                {
                    if (silg.GraphLines.Count == 0)
                    {
                        AddSLGraphLine(silg.GraphLines, priSLGraphTypes[i], false);
                    }
                    else
                    {
                        ((ILogGraphLineUpdater)_logGraphCommon).UpdateGraphLine(silg.GraphLines[0], priSLGraphTypes[i], repopFromX);
                    }
                    if (altSLGraphTypes[i] != null)
                    {
                        if (silg.GraphLines.Count < 2)
                        {
                            AddSLGraphLine(silg.GraphLines, altSLGraphTypes[i], true);
                        }
                        else
                        {
                            ((ILogGraphLineUpdater)_logGraphCommon).UpdateGraphLine(silg.GraphLines[1], altSLGraphTypes[i], repopFromX);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one line for yType to a panel, on the alternate axis when alt is true. It fills the
        /// line with data, binds its style, and sets the line name and the axis caption and unit. A
        /// shear-wave type gets a fixed axis exponent of 0 and is filled from the log's velocities
        /// rather than through the shared helper. The line's OrderChanged event is subscribed
        /// before it is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IGraphLine AddSLGraphLine(IGraphLineCollection graphLines, IValueType yType, bool alt)
        {
            var gl = graphLines.Add();
            var axis = alt ? gl.ParentGraph.AltYAxis : gl.ParentGraph.YAxis;
            string title = GetValueTypeTitle(yType);

            if(yType is ShearWaveValueType)
            {
                axis.Exponent = 0;
                axis.ExponentIsAuto = false;
                PopulateShearWaveGraphLine(gl, (ShearWaveValueType)yType);
            }
            else { PopulateGraphLine(gl, yType); }

            // Default color and width are set only for a type with no style yet, and each such
            // line takes the next color index. For example, the first two new types get colors 0
            // and 1, while a later line of an already styled type leaves glCount unchanged.
            if (!(_plotStyles.ContainsKey(yType))) {
                glCount++;
                gl.SetDefaultColor(glCount);
                gl.LineWidth = _logGraphCommon.GetDefaultLineWidth();
            }
            BindPlotStyle(yType, gl);

            gl.Name = title;
            axis.Text = title;
            axis.UnitText = _unitsHandler.GetUnit(yType).Symbol;
            gl.UseAltY = alt;

            if (alt)
            {
                // The axis color follows the line color through a binding stored by line, set with
                // the indexer. The color is also copied once right away, so the axis matches
                // immediately.
                KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.DLABNBMLGFDOLHLDAGGGBIBJOHHNOMDEAPOH<IGraphLine>(gl, _bindings)
                    .From(line => line.LineColor)
                    .To(() => axis.ForeColor)
                    .Add(b => _secondaryPlotAxisColorBindings[gl] = b);
                axis.ForeColor = gl.LineColor;
                axis.Visible = true;
            }

            gl.OrderChanged += SlGraphLine_OrderChanged;
            return gl;
        }

        /// <summary>
        /// The base log is cast with as, so a log that is not a ShearWaveLog is passed on as null.
        /// Square lines are set even when no velocities come back. Each row supplies its first two
        /// values as X and Y.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IGraphLine PopulateShearWaveGraphLine(IGraphLine gl, ShearWaveValueType yType)
        {
            var shearVelocities = yType.GetShearWaveVelocities(KAGOGDPHAKAPHFEHGMCHKBOPKCIOGDMICMNL() as ShearWaveLog);
            gl.SquareLines = true;
            if (shearVelocities == null) { return gl; }
            foreach (var row in shearVelocities)
            {
                gl.Add(row[0], row[1]);
            }
            return gl;
        }

        /// <summary>
        /// For panels with an alternate type, any line whose type needs columns the base log lacks
        /// is rebound to its style and repopulated. Panels without an alternate type are skipped.
        /// The whole graph is autoscaled only if at least one line was repopulated. Nothing happens
        /// without a graph.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AttachToSecondaryLog()
        {
            var usesSecondaryFields = false;
            Func<IValueType, bool> haveCols = vt =>
                vt.RequiredColumns.All(ct => LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA().ContainsKey(ct));
            if (Graph == null) { return; }
            _eventLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() =>
            {
                for (int i = 0; i < priSLGraphTypes.Count; i++)
                {
                    IValueType priType = priSLGraphTypes[i];
                    IValueType altType = altSLGraphTypes[i];
                    if (altType == null) { continue; }
                    if (!haveCols(priType) || !haveCols(altType))
                    {
                        ISingleLineGraph silg = Graph[i];
                        IGraphLine gl;
                        if (!haveCols(priType))
                        {
                            usesSecondaryFields = true;
                            gl = silg.GraphLines[0];
                            // The line's old style binding is released before it is bound again.
                            _plotStyleBindings[gl].Dispose(); _plotStyleBindings.Remove(gl);
                            BindPlotStyle(priType, gl);
                            PopulateGraphLine(gl, priType);
                        }
                        if (!haveCols(altType))
                        {
                            usesSecondaryFields = true;
                            gl = silg.GraphLines[1];
                            _plotStyleBindings[gl].Dispose(); _plotStyleBindings.Remove(gl);
                            BindPlotStyle(altType, gl);
                            PopulateGraphLine(gl, altType);
                        }
                    }
                }
                if (usesSecondaryFields) { Graph.AutoScale(); }
            });
        }

        /// <summary>
        /// The binding reads _plotStyles[valueType] through a lambda, so it looks up the entry at
        /// the time it is evaluated. If no style exists for the type, a new one from the factory is
        /// stored and the line is bound through
        /// PlotStyleHelper.OBNCIHLMPGKGMGFIJHJCNPCKODEJNHJOFEKN. Otherwise it is bound through
        /// PlotStyleHelper.IADABCEMAGNGONAEAHMGCOHJAGHKHNHLOJNE. Either way, the result is stored
        /// under the line with Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindPlotStyle(IValueType valueType, IGraphLine graphLine)
        {
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IGraphPlotStyle> plotStyleBinding =
                _bindings.AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<IGraphPlotStyle>().From(() => _plotStyles[valueType]).IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF();
            if (!(_plotStyles.ContainsKey(valueType)))
            {
                _plotStyles.Add(valueType, _plotStyleFactory());
                _plotStyleBindings.Add(graphLine, PlotStyleHelper.OBNCIHLMPGKGMGFIJHJCNPCKODEJNHJOFEKN(graphLine, _bindings, plotStyleBinding));
            }
            else
            {
                _plotStyleBindings.Add(graphLine, PlotStyleHelper.IADABCEMAGNGONAEAHMGCOHJAGHKHNHLOJNE(graphLine, _bindings, plotStyleBinding));
            }
        }

        /// <summary>
        /// Removes what only the old secondary log could supply. Nothing happens without a graph,
        /// or when the new secondary log has the same log type. secHasCols treats a null type as
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DetachFromOldSecondaryLog()
        {
            Func<IValueType, bool> secHasCols = vt =>
                vt != null && vt.RequiredColumns.All(ct => oldSecondaryLog.LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA().ContainsKey(ct));
            if (Graph == null || (SecondaryLog != null && SecondaryLog.LogType == oldSecondaryLog.LogType)) { return; }
            _eventLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() =>
            {
                for (int i = 0; i < priSLGraphTypes.Count; i++)
                {
                    var priType = priSLGraphTypes[i];
                    var altType = altSLGraphTypes[i];
                    var silg = Graph[i];
                    // Both types come from the old log, so the whole panel goes. i is stepped back
                    // because the next panel moves into this index. For example, removing panel 1
                    // of four makes the old panel 2 the new panel 1, which is then checked.
                    if (secHasCols(priType) && secHasCols(altType))
                    {
                        foreach (var gl in silg.GraphLines) { _plotStyleBindings[gl].Dispose(); _plotStyleBindings.Remove(gl); }
                        silg.GraphLines.Clear();
                        priSLGraphTypes.RemoveAt(i);
                        altSLGraphTypes.RemoveAt(i);
                        Graph.RemoveAt(i);
                        i--;
                    }
                    else if (secHasCols(altType))
                    {
                        var gl = silg.GraphLines[1];
                        _plotStyleBindings[gl].Dispose();
                        _plotStyleBindings.Remove(gl);
                        altSLGraphTypes[i] = null;
                        silg.GraphLines.RemoveAt(1);
                        silg.AltYAxis.Visible = false;
                        UpdateGraphTitle(silg, priType, null);
                    }
                    else if (secHasCols(priType) && altType != null)
                    {
                        var gl = silg.GraphLines[1];
                        _plotStyleBindings[silg.GraphLines[0]].Dispose();
                        _plotStyleBindings.Remove(silg.GraphLines[0]);
                        silg.GraphLines.RemoveAt(0);
                        gl.UseAltY = false;
                        silg.AltYAxis.Visible = false;
                        silg.YAxis.Min = silg.AltYAxis.Min;
                        silg.YAxis.Max = silg.AltYAxis.Max;
                        priSLGraphTypes[i] = altType;
                        altSLGraphTypes[i] = null;
                        UpdateGraphTitle(silg, altType, null);
                    }
                }
            });
        }

        /// <summary>
        /// The second part of the title is empty when there is no alternate type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateGraphTitle(ISingleLineGraph graph, IValueType priType, IValueType altType)
        {
            graph.Text = string.Format(EncodedStrings.Get(81676), GetValueTypeTitle(priType),
                altType == null ? "" : string.Format(EncodedStrings.Get(81692), GetValueTypeTitle(altType)));
        }

        /// <summary>
        /// Gives both Y axes one range when a panel has two lines, and does nothing with fewer. The
        /// lines' Y ranges are combined, rounded, and applied to both axes. For example, 0..8 and
        /// 2..13 combine to 0..13 before rounding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SynchYAxes(ISingleLineGraph silg)
        {
            if (silg.GraphLines.Count < 2) { return; }
            PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA q = silg.GraphLines[0].YRange;
            q = q.Union(silg.GraphLines[1].YRange);
            PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA r = q.GetRoundedRange();
            r.ApplyTo(silg.YAxis);
            r.ApplyTo(silg.AltYAxis);
        }

        #region Graph event handlers

        /// <summary>
        /// Swaps the type entries at the same two indexes as the panels, so each panel keeps its
        /// own types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SlGraph_GraphsSwapped(object sender, ListItemsSwappedEventArgs<ISingleLineGraph> e)
        {
            _eventLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() =>
            {
                IValueType vt = priSLGraphTypes[e.Index1];
                priSLGraphTypes[e.Index1] = priSLGraphTypes[e.Index2];
                priSLGraphTypes[e.Index2] = vt;

                vt = altSLGraphTypes[e.Index1];
                altSLGraphTypes[e.Index1] = altSLGraphTypes[e.Index2];
                altSLGraphTypes[e.Index2] = vt;

                ResetAxesFreeze();
            });
        }

        /// <summary>
        /// Panels are added by this class inside _eventLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC.
        /// This handler hands _eventLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP a lambda that throws
        /// InvalidOperationException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SlGraph_GraphAdded(object sender, ItemEventArgs<ISingleLineGraph> e) { _eventLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => { throw new InvalidOperationException(); }); }

        /// <summary>
        /// Disposes every style binding and unhooks each bound line and its parent's line
        /// collection. A panel with two lines is unhooked twice, and removing an absent handler has
        /// no effect. The type lists are emptied but stay non-null, so a later AttachToGraph treats
        /// the attach as a repeat and skips default plot styles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SlGraph_Cleared(object sender, EventArgs e)
        {
            _eventLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() =>
            {
                foreach (var sb in _plotStyleBindings)
                {
                    sb.Value.Dispose();
                    var gl = sb.Key;
                    var graphLines = gl.ParentGraph.GraphLines;
                    gl.OrderChanged -= SlGraphLine_OrderChanged;
                    graphLines.Cleared -= SlGraphLines_Cleared;
                    graphLines.ItemAdded -= SlGraphLines_ItemAdded;
                    graphLines.ItemRemoved -= SlGraphLines_ItemRemoved;
                }
                _plotStyleBindings.Clear();
                foreach (var b in _secondaryPlotAxisColorBindings.Values) { b.Dispose(); }
                _secondaryPlotAxisColorBindings.Clear();
                altSLGraphTypes.Clear();
                priSLGraphTypes.Clear();
                ResetAxesFreeze();
            });
        }

        /// <summary>
        /// Fires after any autoscale, which can move the two Y axes of a same-unit panel apart, so
        /// those panels are synchronised again. The work passes through both latch methods, one
        /// nested in the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SlGraph_AutoScaled(object sender, EventArgs e)
        {
            if (Graph == null) { return; }
            _eventLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => _eventLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() =>
            {
                for (int i = 0; i < Graph.Count; i++)
                {
                    if (priSLGraphTypes[i] != null && altSLGraphTypes[i] != null && _logGraphCommon.HaveSameUnit(priSLGraphTypes[i], altSLGraphTypes[i]))
                    {
                        SynchYAxes(Graph[i]);
                    }
                }
            }
            ));
        }

        /// <summary>
        /// Uses TryGetValue because only alternate-axis lines have a color binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveSecondaryAxisColorBindingIfNeeded(IGraphLine gl)
        {
            IDisposable oldColorBinding;
            if (_secondaryPlotAxisColorBindings.TryGetValue(gl, out oldColorBinding))
            {
                oldColorBinding.Dispose();
                _secondaryPlotAxisColorBindings.Remove(gl);
            }
        }

        /// <summary>
        /// Releases the removed panel's line bindings and handlers and removes its type entries at
        /// the event's index, keeping the lists in line with the remaining panels. The layout event
        /// is raised outside the latch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SlGraph_GraphRemoved(object sender, ItemEventArgs<ISingleLineGraph> e)
        {
            _eventLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() =>
            {
                foreach (var gl in e.GetItem().GraphLines)
                {
                    gl.OrderChanged -= SlGraphLine_OrderChanged;
                    _plotStyleBindings[gl].Dispose(); _plotStyleBindings.Remove(gl);
                    RemoveSecondaryAxisColorBindingIfNeeded(gl);
                }
                priSLGraphTypes.RemoveAt(e.GetIndex());
                altSLGraphTypes.RemoveAt(e.GetIndex());
                e.GetItem().GraphLines.Cleared -= SlGraphLines_Cleared;
                e.GetItem().GraphLines.ItemAdded -= SlGraphLines_ItemAdded;
                e.GetItem().GraphLines.ItemRemoved -= SlGraphLines_ItemRemoved;
                ResetAxesFreeze();
            });
            OnGraphLayoutChanged();
        }

        /// <summary>
        /// Like SlGraph_GraphAdded, this handler and the three below hand
        /// _eventLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP a lambda that throws
        /// InvalidOperationException; line changes made by this class run inside
        /// _eventLatch.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SlGraphLines_Cleared(Object sender, EventArgs e) { _eventLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => { throw new InvalidOperationException(); }); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SlGraphLine_OrderChanged(object sender, EventArgs e) { _eventLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => { throw new InvalidOperationException(); }); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SlGraphLines_ItemRemoved(Object sender, ItemEventArgs<IGraphLine> e) { _eventLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => { throw new InvalidOperationException(); }); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SlGraphLines_ItemAdded(Object sender, ItemEventArgs<IGraphLine> e) { _eventLatch.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => { throw new InvalidOperationException(); }); }

        #endregion // Graph event handlers

        #region INotifyPropertyChanged Members

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised by the setters and layout methods above with the property name obtained from
        /// PropertyNames.Of, so a rename of the property carries through.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged(string propName)
        {
            var pc = PropertyChanged;
            if (pc != null) { pc(this, new System.ComponentModel.PropertyChangedEventArgs(propName)); }
        }

        #endregion
    }
}
