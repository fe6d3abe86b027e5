/*
 * Binds a list of logs and an ordered list of value types to a stacked line graph. Each value type
 * becomes one stacked sub-graph, and each log becomes the line at the same index in every
 * sub-graph. lineProps stays parallel to Logs, and ValueTypes stays parallel to the graph's
 * sub-graphs. Changes flow both ways: log-list events rebuild or reorder lines, graph and line
 * events write back into Logs and ValueTypes, and ValueTypeCollection forwards its edits to the
 * graph. Three wrapper fields pair each incoming handler with this class's own changes to the same
 * source. Most graph work waits for AttachToGraph, and Dispose undoes every subscription.
 */
using Fennoro.Components.Graphing;
using Fennoro.Log;
using Fennoro.Log.Data;
using Fennoro.Log.Graph;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI {
    /// <summary>
    /// Implements HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO explicitly for Graph and AttachToGraph by
    /// casting between MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK and IStackedLineGraph; the
    /// public members work on IStackedLineGraph.
    /// </summary>
    public class JOHKCONIIAILCDHCGANNNHAJKCDJCNNBJHLF : PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM, HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO, IDisposable {

        #region Fields

        /// <summary>
        /// Source of the value-type table returned by CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG(),
        /// indexed by a column type; xUnit and the fallback layout are read from it.
        /// </summary>
        private readonly DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB log;

        /// <summary>
        /// Supplies display units through GetUnit(...).Symbol and raises UnitChanged, which is
        /// handled by Provider_UnitChanged until Dispose unsubscribes.
        /// </summary>
        private readonly DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH Provider;

        /// <summary>
        /// Fills a graph line for a given log and value type, through PopulateGraphLine for new or
        /// re-initialized lines and UpdateGraphLine for refreshes.
        /// </summary>
        private readonly CALLETO.HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG unitManager;
        /// <summary>
        /// Turns the string keys stored in saved default layouts back into value types via
        /// GetValueTypeByKey.
        /// </summary>
        private readonly DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE valueTypeManager;

        /// <summary>
        /// The order of this list sets the line order: log i is drawn by the line at index i in
        /// every sub-graph and by lineProps[i].
        /// </summary>
        private readonly GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> logs;
        /// <summary>
        /// Value type shown on the x axis; it starts as the Time column and is replaced on every
        /// log insertion by the entry for the first log's general type.
        /// </summary>
        private DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD xUnit;

        /// <summary>
        /// Set once at the end of Dispose(bool); ValueTypes, Graph, SetDefaultGraphLayout,
        /// AttachToGraph and DetachFromGraph throw ObjectDisposedException once it is true.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The Fennoro Components Graph that this is currently linked to
        /// </summary>
        private IStackedLineGraph graph;

        /// <summary>
        /// Created from the first graph attached, then reattached with AttachToGraph(graph, false)
        /// on later attaches and detached in DetachFromGraph.
        /// </summary>
        private GraphLayouts.StackedLineGraphSettings defaultGraphHelper;

        /// <summary>
        /// Live list behind ValueTypes; index i describes sub-graph i of the attached graph.
        /// </summary>
        private JOHKCONIIAILCDHCGANNNHAJKCDJCNNBJHLF.ValueTypeCollection valueTypes;

        /// <summary>
        /// One entry per log index. Each entry can attach to the same-index line in several
        /// sub-graphs, and GetLinePropsIndex maps a line back to its entry.
        /// </summary>
        private List<GraphLineProperties> lineProps;

        /// <summary>
        /// Wrapper for graph and line changes: handlers of graph and line-collection events run
        /// their bodies through GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP on this field, while this
        /// class's own AddGraph, Clear, Swap, RemoveAt and line edits run through
        /// INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC on it.
        /// </summary>
        private BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN EP_Logs_AllowedValueTypesChanged;

        /// <summary>
        /// Wrapper for value-type changes: the four ValueTypeCollection callbacks and
        /// Logs_ValueTypeChanged run through GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP on this field,
        /// and this class's own edits of ValueTypes run through
        /// INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC on it.
        /// </summary>
        private BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN EP_Logs_ItemsSwapped;

        /// <summary>
        /// Wrapper for log-list changes: most log-list handlers run through
        /// GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP on this field, and the class's own Logs.RemoveAt,
        /// Swap and Clear run through INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC on it.
        /// </summary>
        private BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN EP_Logs;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="JOHKCONIIAILCDHCGANNNHAJKCDJCNNBJHLF"/> class and attaches it to the given <see cref="GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN{T}"/>, <see cref="DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH"/>, <see cref="CALLETO.HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG"/>, and <see cref="DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE"/> each of which must be from the same <see cref="DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB"/> object
        /// </summary>
        /// <param name="logList">The Fennoro.Log log list for this graph</param>
        /// <param name="provider">A <see cref="DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH"/>, which supplies the display units</param>
        /// <param name="logUnitManager">A <see cref="CALLETO.HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG"/> object which stores unit information for log types</param>
        /// <param name="vtManager"></param>
        public JOHKCONIIAILCDHCGANNNHAJKCDJCNNBJHLF(GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> logList, DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB log, DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH provider, CALLETO.HJKKMCFDGCGBLBADKBAHELJMJDEDBOOMJPJG logUnitManager, DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE vtManager) {
            // Every handler and callback touches lineProps or the three wrappers, so they are
            // created before valueTypes exists and before any event is subscribed.
            this.lineProps = new List<GraphLineProperties>();

            this.EP_Logs = new BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN();
            this.EP_Logs_ItemsSwapped = new BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN();
            this.EP_Logs_AllowedValueTypesChanged = new BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN();

            this.valueTypeManager = vtManager;
            this.unitManager = logUnitManager;
            this.Provider = provider;
            this.log = log;

            // The collection is created empty, so no callback into this object runs during
            // construction.
            valueTypes = new JOHKCONIIAILCDHCGANNNHAJKCDJCNNBJHLF.ValueTypeCollection(this);

            // Until a log is inserted, the x axis is labelled with the Time column.
            this.xUnit = this.log.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Time];

            // These subscriptions keep this object reachable from the provider and the log list
            // until Dispose(bool) removes them in the same set.
            this.Provider.UnitChanged += this.Provider_UnitChanged;

            // Must be assigned before the Logs property is used to subscribe below.
            logs = logList;

            // Add handlers to the log list events
            this.Logs.ItemsSwapped += this.Logs_ItemsSwapped;
            this.Logs.Clearing += this.Logs_Clearing;
            this.Logs.ItemRemoved += this.Logs_ItemRemoved;
            this.Logs.ItemInserted += this.Logs_ItemInserted;
            this.Logs.AllowedValueTypesChanged += this.Logs_AllowedValueTypesChanged;
            this.Logs.ValueTypeTitleChanged += this.Logs_ValueTypeTitleChanged;
            this.Logs.ValueTypeChanged += this.Logs_ValueTypeChanged;
            this.Logs.SecondaryLogChanged += this.Logs_SecondaryLogChanged;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Returns the live collection, so Add, Insert, RemoveAt, the indexer setter and Clear on
        /// the result reshape the attached graph through ValueTypeCollection.
        /// </summary>
        public IList<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> ValueTypes {
            get {
                if (this.disposed)
                    throw new ObjectDisposedException("OneSignalLogType");

                return this.valueTypes;
            }
            
        }

        /// <summary>
        /// Gets the log list for this log type
        /// </summary>
        public GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> Logs {
            // Unlike ValueTypes and Graph, this getter does not check disposed.
            get {
                return this.logs;
            }
        }

        /// <summary>
        /// A null graph casts to null; a graph that is not of the MELTALIO type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO.Graph {
            get {
                return (MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK)this.Graph;
            }
        }

        /// <summary>
        /// Gets the Fennoro Components IStackedLineGraph base
        /// </summary>
        public IStackedLineGraph Graph {
            // Null while detached; most handlers test it and return, so events arriving without a
            // graph only touch the lists.
            get {
                if (this.disposed)
                    throw new ObjectDisposedException("OneSignalLogType");

                return this.graph;
            }
        }

        #endregion Properties

        #region Methods

        #region Event Handlers

        /// <summary>
        /// Converts axes to the new units and refills affected lines. Sub-graph i is paired with
        /// ValueTypes[i], and line j of each sub-graph with Logs[j], so both lists must match the
        /// graph's shape.
        /// </summary>
        private void Provider_UnitChanged(object sender, DRARENEX.ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC e) {
            if (this.Graph == null) {
                return;
            }

            // Update the x axis unit
            bool unitChanged = false;
            // The x axis is shared by all sub-graphs, so it is converted once, by passing the axis
            // with its old and new unit to the CALLETO helper.
            if (e.UnitHasChanged(xUnit)) {
                unitChanged = true;
                CALLETO.HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(this.Graph.XAxis, e.GetOldUnit(xUnit), e.GetNewUnit(xUnit));
            }

            // Update graph units
            for (int i = 0; i < this.Graph.Count; ++i) {
                var g = this.Graph[i];
                var vt = this.ValueTypes[i];

                bool typeUnitChanged = e.UnitHasChanged(vt);
                if (typeUnitChanged) {
                    CALLETO.HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(g.YAxis, e.GetOldUnit(vt), e.GetNewUnit(vt));
                }

                // Update line colors, if necessary
                if (unitChanged || typeUnitChanged) {
                    for (int j = 0; j < this.Logs.Count; ++j) {
                        var curLog = this.Logs[j];

                        // Logs for which CPAPHHOMMLADPJDCFJOADLCADPPPJOHEMEJF rejects this value
                        // type keep their current line contents.
                        if (DRARENEX.ODPFECJPCDDFOGKHFPABFDGFAKEODOLFFKBG.CPAPHHOMMLADPJDCFJOADLCADPPPJOHEMEJF(vt, curLog)) {
                            this.unitManager.PopulateGraphLine(g.GraphLines[j], curLog, vt);
                        }
                    }
                }
            }
        }

        #endregion Event Handlers

        /// <summary>
        /// Configures the graph to display values in a default layout
        /// </summary>
        public void SetDefaultGraphLayout() {
            // Records, per sub-graph, its value type, proportion, log-scale flag and display kind,
            // and saves them keyed on the first log's type; Logs_ItemInserted reads them back when
            // the first log arrives.
            if (this.disposed)
                throw new ObjectDisposedException("OneSignalLogType");

            // With no graph or no logs there is nothing to record or no key to save under, so the
            // call returns silently.
            if (this.Graph == null || this.Logs.Count == 0) {
                return;
            }

            // Add all available types
            var defaultGraphs = new List<DefaultGraphInfo>();
            // Indexes Graph[i] by the value-type count, so the graph must have at least as many
            // sub-graphs as there are value types.
            for (int i = 0; i < this.ValueTypes.Count; ++i) {
                ColumnDisplayType cdt = ColumnDisplayType.Standard;

                if (this.Graph[i] is EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL.LOJMGDEGCDNPFHBFHPJLDHMAFGBGHECMMIMB) {
                    cdt = ColumnDisplayType.OipSingleImageDisplay;
                }

                // Checked after the single-image test, so a sub-graph matching both types is saved
                // as OipMultiImageDisplay.
                if (this.Graph[i] is EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL.BPEDKOCEAHEOFCDGFIJHEHABNJAMOJPMBAHL) {
                    cdt = ColumnDisplayType.OipMultiImageDisplay;
                }

                defaultGraphs.Add(new DefaultGraphInfo(this.ValueTypes[i], this.Graph.GetProportion(i), this.Graph[i].Logarithmic, cdt));
            }

            // Save the new defaults
            GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().SetOverlayDefaultGraphs(this.Logs[0].LogType, defaultGraphs);
        }

        /// <summary>
        /// Attaches the current default graph layout to the given graph
        /// </summary>
        /// <param name="graph"></param>
        void HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO.AttachToGraph(MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK graph) {
            // Throws InvalidCastException if the given graph is not an IStackedLineGraph.
            this.AttachToGraph((IStackedLineGraph)graph);
        }

        /// <summary>
        /// Attaches the current default graph layout to the given graph
        /// </summary>
        /// <param name="graph"></param>
        public void AttachToGraph(IStackedLineGraph graph) {
            // Replaces any current graph, clears the new one, builds one sub-graph per value type,
            // then subscribes to the graph's events and labels the x axis.
            if (this.disposed)
                throw new ObjectDisposedException("OneSignalLogType");

            // Detaching first removes this object's handlers from the old graph and its line
            // collections before the new graph is touched.
            if (this.Graph != null) {
                this.DetachFromGraph();
            }

            // Clear any existing graph data
            graph.Clear();

            // The helper is bound to the first graph at construction and rebound to each later
            // graph without recreating it.
            if (this.defaultGraphHelper == null) {
                this.defaultGraphHelper = new GraphLayouts.StackedLineGraphSettings(graph);
            }
            else {
                this.defaultGraphHelper.AttachToGraph(graph, false);
            }

            // Set before PopulateGraph runs, since PopulateGraph reads this.Graph.Count to decide
            // on x-range handling.
            this.graph = graph;

            if (this.ValueTypes.Count > 0) {
                for (int i = 0; i < this.ValueTypes.Count; ++i) {
                    // Reuses an existing sub-graph at index i when present, otherwise adds one;
                    // these AddGraph calls happen before graph_GraphAdded is subscribed, so they
                    // never reach it.
                    var graphLine = graph.Count > i ? graph[i] : graph.AddGraph();

                    this.PopulateGraph(graphLine, this.ValueTypes[i]);
                    this.AttachHandlersToGraph(graphLine);
                }
            }

            // When graphs are added or removed, we need to handle this by updating the logs displayed
            graph.Cleared += this.graph_Cleared;
            graph.GraphRemoved += this.graph_GraphRemoved;
            graph.GraphsSwapped += this.graph_GraphsSwapped;
            graph.GraphAdded += this.graph_GraphAdded;

            // Determine axis labels
            graph.XAxis.Text = this.xUnit.Name;
            // Label and unit symbol come from the current xUnit and the provider's unit for it.
            graph.XAxis.UnitText = this.Provider.GetUnit(this.xUnit).Symbol;
        }

        /// <summary>
        /// Detaches this <see cref="JOHKCONIIAILCDHCGANNNHAJKCDJCNNBJHLF"/> from whichever <see cref="IStackedLineGraph"/> it is currently attached to
        /// </summary>
        public void DetachFromGraph() {
            // Reverses AttachToGraph: the helper, the graph events and each sub-graph's line
            // handlers are released, and the graph reference is dropped.
            if (this.disposed)
                throw new ObjectDisposedException("OneSignalLogType");

            if (this.Graph == null) {
                return;
            }

            this.defaultGraphHelper.DetachFromGraph();

            this.Graph.Cleared -= this.graph_Cleared;
            this.Graph.GraphRemoved -= this.graph_GraphRemoved;
            this.Graph.GraphsSwapped -= this.graph_GraphsSwapped;
            this.Graph.GraphAdded -= this.graph_GraphAdded;

            // For each sub-graph this also detaches the matching lineProps entries from its lines.
            foreach (var g in this.Graph) {
                this.DetachHandlersFromGraph(g);
            }

            // With Graph null, the handlers that test it return early until the next
            // AttachToGraph.
            this.graph = null;
        }

        private void graph_GraphAdded(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<MELTALIO.IXYGraph> e) {
            // Graphs added from outside reach a body that throws InvalidOperationException; this
            // class adds its own sub-graphs inside INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC on this
            // same wrapper.
            this.EP_Logs_AllowedValueTypesChanged.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                throw new InvalidOperationException();
            });
        }

        private void Logs_ItemInserted(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> e) {

            // Recomputes the x axis from the first log, then either builds a layout for the first
            // log or refreshes the lines when a later log arrives.
            this.EP_Logs.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                // The event argument's INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE() is the index of the
                // inserted log in Logs.
                DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG newLog = this.Logs[e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE()];

                // The x axis follows the general log type of the first log
                this.xUnit = this.log.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[this.Logs[0].LogTypeGeneral.NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC()];
                // An attached graph is relabelled as AttachToGraph labels it (it was attached before the first log).
                if (this.Graph != null) { this.Graph.XAxis.Text = this.xUnit.Name; this.Graph.XAxis.UnitText = this.Provider.GetUnit(this.xUnit).Symbol; }

                // Count 1 means this is the first log, so the value types and sub-graphs are
                // chosen afresh from the saved layout for its type.
                if (1 == this.Logs.Count) {
                    // Load the saved default layout, keeping only the graphs this log can display
                    List<DefaultGraphInfo> defaultGraphs = GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().GetOverlayDefaultGraphs(newLog.LogType);
                    // A saved key is usable only if the value type it resolves to passes
                    // CPAPHHOMMLADPJDCFJOADLCADPPPJOHEMEJF for the new log.
                    Func<string, DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, bool> isAvail = (key, candidate) =>
                        DRARENEX.ODPFECJPCDDFOGKHFPABFDGFAKEODOLFFKBG.CPAPHHOMMLADPJDCFJOADLCADPPPJOHEMEJF(this.valueTypeManager.GetValueTypeByKey(key), candidate);

                    if (defaultGraphs != null) {
                        // An entry is kept when its primary key is usable and its alternate key is
                        // either absent (null) or also usable; for example an entry with a null
                        // alternate key is kept on its primary key alone.
                        defaultGraphs = defaultGraphs
                            .Where(dgi => isAvail(dgi.PriSeriesTypeKey, newLog) && (dgi.AltSeriesTypeKey == null || isAvail(dgi.AltSeriesTypeKey, newLog)))
                            .ToList();
                    }

                    // Replaces the whole value-type list; each Clear and Add on it calls
                    // ValueTypesCleared or InsertValueType through ValueTypeCollection.
                    Action loadValueTypes = () => {
                        this.ValueTypes.Clear();

                        IEnumerable<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> types;
                        if (defaultGraphs != null) {
                            types = defaultGraphs.Select(dgi => this.valueTypeManager.GetValueTypeByKey(dgi.PriSeriesTypeKey));
                        }
                        else {
                            // With no saved layout, the first
                            // DKEDHFBDBGKDMCGCMDDOHJEHOBGEPMMLLMGI() column types of the list's
                            // general type are mapped to value types through the log's table.
                            types = this.Logs.LogTypeGeneral.MNFBLDCBGLPNFPMKPOLFPPENGBBOPCGGNKIJ()
                                .Take(this.Logs[0].LogTypeGeneral.DKEDHFBDBGKDMCGCMDDOHJEHOBGEPMMLLMGI())
                                .Select(ct => this.log.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ct]);
                        }

                        foreach (var vt in types) {
                            this.ValueTypes.Add(vt);
                        }
                    };

                    // This edit of ValueTypes is run through INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC
                    // on the value-type wrapper, the same wrapper the collection callbacks use.
                    this.EP_Logs_ItemsSwapped.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(loadValueTypes);

                    if (this.Graph != null) {
                        // With a graph attached, the value types are loaded once more, and then
                        // the graph is rebuilt below.
                        this.EP_Logs_ItemsSwapped.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(loadValueTypes);
                        this.EP_Logs_AllowedValueTypesChanged.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                            // Rebuilds from an empty graph: one new sub-graph per value type,
                            // populated with init false; its lines are all new, so each still goes
                            // through PopulateGraphLine.
                            this.Graph.Clear();

                            foreach (var vt in this.ValueTypes) {
                                var silg = this.Graph.AddGraph();
                                this.PopulateGraph(silg, vt, false);
                                this.AttachHandlersToGraph(silg);

                                // For value types of this kind, each log of the static-pressure
                                // kind gets its nodes overlay, tied to its line found by name;
                                // First throws if no line carries the log's name.
                                if (vt is ADHCBDEGDJMEBDGMLNONJOAACKBIPOFCIBAP) {
                                    foreach (var logEntry in this.Logs) {
                                        var staticPressLog = logEntry as ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC;
                                        if (staticPressLog != null) {
                                            staticPressLog.UpdateStaticPressureNodesOverlay(silg, vt, null, silg.GraphLines.First(x => x.Name == logEntry.Name));
                                        }
                                    }
                                }
                            }

                            // Restore the saved graph proportions
                            if (defaultGraphs != null) {
                                for (int i = 0; i < this.Graph.Count; ++i) {
                                    // defaultGraphs and the value types were built one-to-one, so
                                    // defaultGraphs[i] matches sub-graph i as long as every Add
                                    // succeeded.
                                    this.Graph.SetProportion(i, defaultGraphs[i].Proportion);
                                }
                            }
                        });
                    }
                }
                else if (this.Graph != null) {
                    // For a later log the existing sub-graphs stay, and their lines are refreshed.
                    this.EP_Logs_AllowedValueTypesChanged.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                        // A log inserted before the end invalidates the existing lines
                        if (e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE() < this.Logs.Count - 1) {
                            foreach (var g in this.lineProps) {
                                g.DetachFromAllGraphLines();
                            }
                            foreach (var g in this.Graph) {
                                g.GraphLines.Clear();
                            }
                        }

                        for (int i = 0; i < this.ValueTypes.Count; i++) {
                            // Runs with init true, so lines that exist are re-initialized and the
                            // new log's line is added and named.
                            this.PopulateGraph(this.Graph[i], this.ValueTypes[i]);

                            if (this.ValueTypes[i] is ADHCBDEGDJMEBDGMLNONJOAACKBIPOFCIBAP) {
                                // Loop through the logs adding their nodes overlay
                                foreach (var logEntry in this.Logs) {
                                    var staticPressLog = logEntry as ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC;
                                    if (staticPressLog != null) {
                                        staticPressLog.UpdateStaticPressureNodesOverlay(this.Graph[i], this.ValueTypes[i], null, this.Graph[i].GraphLines.First(x => x.Name == logEntry.Name));
                                    }
                                }
                            }
                        }
                    });
                }
            });
        }

        private void Logs_Clearing(object sender, EventArgs e) {
            // Detaches every line property, empties lineProps, and, when attached, clears the
            // lines of each sub-graph; null entries are skipped.
            this.EP_Logs.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                foreach (var glp in this.lineProps) {
                    if (glp != null) {
                        glp.DetachFromAllGraphLines();
                    }
                }

                this.lineProps.Clear();

                if (this.Graph != null) {
                    // Clearing the lines raises each line collection's Cleared event, which
                    // graphLines_CollectionCleared runs through
                    // GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP on this same wrapper.
                    this.EP_Logs_AllowedValueTypesChanged.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                        foreach (var g in this.Graph) {
                            g.GraphLines.Clear();
                        }
                    });
                }
            });
        }

        private void Logs_ItemsSwapped(object sender, Fennoro.Components.Graphing.ListItemsSwappedEventArgs<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> e) {
            // Mirrors a swap of two logs by swapping the draw order of their lines in each
            // sub-graph; lineProps is not reordered here.
            this.EP_Logs.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                // Ensure that we have a graph to operate on
                if (this.Graph == null) {
                    return;
                }

                this.EP_Logs_AllowedValueTypesChanged.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                    // Swap the individual <see cref="GraphLine" />s accordingly
                    foreach (var g in this.Graph) {
                        var glc = g.GraphLines;
                        // The lines are looked up by the swapped indexes before ResetOrder, so the
                        // references stay valid after the order is reset.
                        var graphLine1 = glc[e.Index1];
                        var graphLine2 = glc[e.Index2];

                        // Un-order all the lines
                        glc.ResetOrder();

                        // Restore previous orders
                        graphLine1.Order = e.Index2;
                        graphLine2.Order = e.Index1;
                    }
                });
            });
        }

        /// <summary>
        /// Handler for when log config values are changed
        /// </summary>
        private void Logs_AllowedValueTypesChanged(object sender, EventArgs e) {
            // Drops every value type the log list no longer allows. These removals are not
            // wrapped, so each one goes through RemoveValueType and removes its sub-graph.
            for (int i = 0; i < this.ValueTypes.Count; ++i) {
                if (!this.Logs.ValueTypeIsAllowed(this.ValueTypes[i])) {
                    // The post-decrement re-checks the same slot after a removal; with [A, B, C]
                    // and B disallowed, B is removed at i = 1, i drops to 0, and the next pass
                    // checks C at index 1.
                    this.ValueTypes.RemoveAt(i--);
                }
            }
        }

        // Cleanup handlers for logs
        private void Logs_ItemRemoved(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> e) {
            // With a graph attached, the removed log's line properties are detached and dropped,
            // and the line at the same index is removed from every sub-graph, which keeps the
            // index match between logs, lineProps and lines.
            this.EP_Logs.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                if (this.Graph != null) {
                    // Destroy all the graph lines
                    this.lineProps[e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE()].DetachFromAllGraphLines();
                    this.lineProps.RemoveAt(e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE());

                    this.EP_Logs_AllowedValueTypesChanged.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                        foreach (var g in this.Graph) {
                            g.GraphLines.RemoveAt(e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE());
                        }
                    });
                }
                else if (e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE() < this.lineProps.Count) {
                    this.lineProps.RemoveAt(e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE());
                }
            });
        }

        private void Logs_ValueTypeChanged(object sender, FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN e) {
            // Runs through the value-type wrapper rather than the log wrapper. Only a value type
            // currently in the list, with a graph attached, causes a repopulate of its sub-graph.
            this.EP_Logs_ItemsSwapped.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                int graphInd = this.ValueTypes.IndexOf(e.CLKPLHMEDGFEJEJPJGHLAPOJNDBHBPECCCPC);

                if (graphInd >= 0 && this.Graph != null) {
                    this.EP_Logs_AllowedValueTypesChanged.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                        this.PopulateGraph(this.Graph[graphInd], e.CLKPLHMEDGFEJEJPJGHLAPOJNDBHBPECCCPC);
                    });
                }
            });
        }

        private void Logs_SecondaryLogChanged(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> e) {
            // Refreshes only the sub-graphs whose value types MEEJKBJHLJBLNLJDJKDBGOAIEPOFJGNCHEBI
            // selects for the list's highest secondary log version.
            this.EP_Logs.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                if (this.Graph == null) {
                    return;
                }

                // Repopulate the graphs whose value types depend on the secondary log version
                var query = this.ValueTypes
                    .Select((vt, i) => new { ValType = vt, Graph = this.Graph[i] })
                    .Where(rec => DRARENEX.LODOPDLJDFPLKDLODPCDKBHKHJHIOIBOBGMI.MEEJKBJHLJBLNLJDJKDBGOAIEPOFJGNCHEBI(this.Logs.HighestSecLogVersion, rec.ValType));

                this.EP_Logs_AllowedValueTypesChanged.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                    foreach (var rec in query) {
                        this.PopulateGraph(rec.Graph, rec.ValType);
                    }
                });
            });
        }

        private void graph_GraphRemoved(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<MELTALIO.IXYGraph> e) {
            // Only SingleLineGraph removals are handled; other graph kinds are ignored.
            var silg = e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() as SingleLineGraph;
            if (silg == null) {
                return;
            }

            // Unhooks the removed sub-graph's lines and drops the value type at the same index,
            // which keeps ValueTypes parallel to the sub-graphs.
            this.EP_Logs_AllowedValueTypesChanged.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                // Remove handlers from the removed Graph's lines
                this.DetachHandlersFromGraph(silg);

                for (int i = 0; i < silg.GraphLines.Count; ++i) {
                    // Indexes lineProps by line position, relying on line i belonging to
                    // lineProps[i].
                    this.lineProps[i].DetachFromGraphLine((MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA)silg.GraphLines[i]);
                }

                this.EP_Logs_ItemsSwapped.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                    this.ValueTypes.RemoveAt(e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE());
                });
            });
        }

        private void graph_GraphsSwapped(object sender, Fennoro.Components.Graphing.ListItemsSwappedEventArgs<MELTALIO.IXYGraph> e) {
            // Mirrors a sub-graph swap in ValueTypes; each indexer set calls SetValueType through
            // ValueTypeCollection.
            this.EP_Logs_AllowedValueTypesChanged.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                this.EP_Logs_ItemsSwapped.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                    var temp = this.ValueTypes[e.Index1];
                    this.ValueTypes[e.Index1] = this.ValueTypes[e.Index2];
                    this.ValueTypes[e.Index2] = temp;
                });
            });
        }

        private void graph_Cleared(object sender, EventArgs e) {
            // For every line a line property is attached to, the handlers are removed from the
            // sub-graph given by DHJHAFOJEINOBKJPJJPFFNDABBFJMANOJDNE(). Then all line properties
            // are detached, and ValueTypes is emptied to match the empty graph.
            this.EP_Logs_AllowedValueTypesChanged.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                foreach (var glp in this.lineProps) {
                    foreach (MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA gl in glp.GraphLines) {
                        this.DetachHandlersFromGraph(gl.DHJHAFOJEINOBKJPJJPFFNDABBFJMANOJDNE());
                    }

                    glp.DetachFromAllGraphLines();
                }

                this.EP_Logs_ItemsSwapped.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                    this.ValueTypes.Clear();
                });
            });
        }

        /// <summary>
        /// Linear search for the first line property attached to the given line. Returns its index,
        /// or -1 when none is attached; for [p0, p1, p2] with p1 on the line, the result is 1.
        /// </summary>
        private int GetLinePropsIndex(MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA gl) {
            var lp = this.lineProps.Select((glp, i) => new { Attached = glp.IsAttachedTo(gl), Index = i })
                .FirstOrDefault(r => r.Attached);

            if (lp != null) {
                return lp.Index;
            }

            return -1;
        }

        private void GraphLines_ItemRemoved(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<MELTALIO.IGraphLine> e) {

            // Removing a line from one sub-graph removes the log at that index and the same-index
            // line from every other sub-graph.
            this.EP_Logs_AllowedValueTypesChanged.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                // Removing a line removes its log and the matching line from every other graph
                this.lineProps[e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE()].DetachFromAllGraphLines();
                this.lineProps.RemoveAt(e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE());

                this.EP_Logs.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                    this.Logs.RemoveAt(e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE());
                });

                // The sub-graph whose collection raised the event already lost its line, so it is
                // skipped by comparing its line collection with the sender.
                foreach (var silg in this.Graph) {
                    if (!ReferenceEquals(silg.GraphLines, sender)) {
                        this.EP_Logs_AllowedValueTypesChanged.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                            silg.GraphLines.RemoveAt(e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE());
                        });
                    }
                }
            });
        }

        private void GraphLines_Sorted(object sender, EventArgs e) {

            this.EP_Logs_AllowedValueTypesChanged.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                // After one sub-graph's lines are sorted, moves line properties, and swaps logs,
                // until lineProps follows that sub-graph's line order, then pushes that order to
                // every sub-graph.
                var gl = (MELTALIO.GHCAHCMOIHFMNMAAMAMPPFAHGCHKEJLHFKFH)sender;
                bool rem = false;
                int i;

                // Move the line properties and logs until they match the sorted line order
                do {
                    // Each pass stops at the first position i whose line belongs to another line
                    // property n, moves that entry to i, and restarts. The loop ends when a full
                    // pass finds no mismatch, leaving i at gl.Count.
                    for (i = 0; i < gl.Count; ++i) {
                        int n = this.GetLinePropsIndex((MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA)gl.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(i));
                        if (n != i) {
                            var glp = this.lineProps[n];

                            this.lineProps.RemoveAt(n);
                            // Example: lineProps [p0, p1, p2] with p2 owning the first sorted line
                            // gives n = 2, i = 0, and lineProps becomes [p2, p0, p1].
                            this.lineProps.Insert(i, glp);

                            this.EP_Logs.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                                this.Logs.Swap(n, i);
                            });

                            rem = true;
                            break;
                        }
                    }
                } while (i < gl.Count);

                // If nothing moved, the line orders are left as they were.
                if (!rem) {
                    return;
                }

                // Now reorder everything
                for (i = 0; i < this.lineProps.Count; ++i) {
                    // Every line attached to lineProps[i], in any sub-graph, gets Order i, so all
                    // sub-graphs draw lines in the new sequence.
                    foreach (var gl_ in this.lineProps[i].GraphLines) {
                        var cjlcl_ = (MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA)gl_;
                        cjlcl_.Order = i;
                    }
                }
            });
        }

        private void graphLines_CollectionCleared(object sender, EventArgs e) {
            // Clearing the lines of one sub-graph detaches all line properties, clears the lines
            // of every sub-graph, and clears the log list.
            this.EP_Logs_AllowedValueTypesChanged.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                foreach (var glp in this.lineProps) {
                    glp.DetachFromAllGraphLines();
                }

                this.EP_Logs_AllowedValueTypesChanged.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                    foreach (var g in this.Graph) {
                        g.GraphLines.Clear();
                    }
                });

                this.EP_Logs.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                    this.Logs.Clear();
                });
            });
        }

        private void GraphLines_ItemAdded(object sender, ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<MELTALIO.IGraphLine> e) {
            // Lines added from outside reach a body that throws InvalidOperationException;
            // PopulateGraph adds its lines inside INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC on this
            // same wrapper.
            this.EP_Logs_AllowedValueTypesChanged.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                throw new InvalidOperationException();
            });
        }

        /// <summary>
        /// Called after base.InsertItem, so the new value type is already at index when it is
        /// checked and may throw.
        /// </summary>
        private void InsertValueType(int index) {

            this.EP_Logs_ItemsSwapped.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                var newValueType = this.ValueTypes[index];

                if (this.Logs.Count > 0) {
                    // With logs present, a value type must be allowed by the log list or be a
                    // DRARENEX.PGBBKFIEPHFKJCHNOHFDMHHGHHLIGCALAPBL; with no logs, only null is
                    // rejected.
                    if (!this.Logs.ValueTypeIsAllowed(newValueType) && !(newValueType is DRARENEX.PGBBKFIEPHFKJCHNOHFDMHHGHHLIGCALAPBL)) {
                        throw new ArgumentException("Provided Signal Group is not available for configured Log Types.", nameof(newValueType));
                    }
                } else if (newValueType == null) {
                    throw new ArgumentException("There is no default implied Value Type; a valid Value Type must be provided at this index.", nameof(newValueType));
                }

                if (this.Graph == null) {
                    return;
                }

                this.EP_Logs_AllowedValueTypesChanged.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                    // AddGraph appends the new sub-graph at the end, and it takes the stacked
                    // graph's elevation mode.
                    var silg = this.Graph.AddGraph();
                    silg.ElevationMode = this.graph.ElevationMode;

                    // Skipped when the value type went in last, since the appended sub-graph is
                    // already at the right index.
                    if (index < this.ValueTypes.Count - 1) {
                        // Advance the new item up to it's specified index
                        for (int i = this.Graph.Count - 1; i > index; this.Graph.Swap(i, --i))
                            ;
                    }

                    this.PopulateGraph(silg, newValueType);
                    this.AttachHandlersToGraph(silg);
                });
            });
        }

        private void RemoveValueType(int index, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD oldValueType) {

            // Removes the sub-graph at the removed value type's index, after unhooking its line
            // collection.
            this.EP_Logs_ItemsSwapped.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                // Remove the graph that displays this value type
                if (this.Graph != null) {
                    // Detach the handlers
                    this.DetachHandlersFromGraph(this.Graph[index]);

                    this.EP_Logs_AllowedValueTypesChanged.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                        this.Graph.RemoveAt(index);
                    });
                }
            });
        }

        private void SetValueType(int index, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD oldValueType) {

            // Re-checks the replacing value type as InsertValueType does, without the PGBB
            // exception. When attached, it refills the sub-graph at that index for the new type.
            this.EP_Logs_ItemsSwapped.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                var newType = this.ValueTypes[index];

                if (this.Logs.Count > 0) {
                    if (!this.Logs.ValueTypeIsAllowed(newType)) {
                        throw new ArgumentException("Provided Signal Group is not available for configured Log Types.", "NewValue");
                    }
                } else if (newType == null) {
                    throw new ArgumentException("There is no default implied Value Type; a valid Value Type must be provided at this index.", "NewValue");
                }

                if (this.Graph != null) {
                    this.EP_Logs_AllowedValueTypesChanged.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                        this.PopulateGraph(this.Graph[index], newType);
                    });
                }
            });
        }

        private void ValueTypesCleared() {
            // Unhooks every sub-graph's line collection, then clears the graph, leaving no
            // sub-graphs to match the empty list.
            this.EP_Logs_ItemsSwapped.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(() => {
                if (this.Graph != null) {
                    foreach (var g in this.Graph) {
                        this.DetachHandlersFromGraph(g);
                    }

                    this.EP_Logs_AllowedValueTypesChanged.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                        this.Graph.Clear();
                    });
                }
            });
        }

        private void Logs_ValueTypeTitleChanged(object sender, DRARENEX.EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK e) {

            // A title change reaches only the attached graph.
            if (this.Graph == null) {
                return;
            }

            // The x-axis value type is relabelled on the x axis alone and never searched among the
            // value types.
            if (e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN() == this.xUnit) {
                this.Graph.XAxis.Text = this.Logs.GetValueTypeTitle(e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN());
                return;
            }

            // Every sub-graph whose value type is the changed one is relabelled, so a value type
            // listed twice updates both sub-graphs.
            var query = this.ValueTypes
                .Select((vt, i) => new { ValType = vt, Ind = i })
                .Where(rec => rec.ValType == e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN());

            foreach (var rec in query) {
                this.Graph[rec.Ind].YAxis.Text = this.Logs.GetValueTypeTitle(rec.ValType);
            }
        }

        /// <summary>
        /// Rebuilds all graph lines from the current logs and value types
        /// </summary>
        public void Update() {
            // Rebuilds every line from scratch. Requires an attached graph, since this.Graph is
            // enumerated without a null check.
            this.EP_Logs_AllowedValueTypesChanged.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                foreach (var glp in this.lineProps) {
                    glp.DetachFromAllGraphLines();
                }

                foreach (var g in this.Graph) {
                    g.GraphLines.Clear();
                }

                // Indexes Graph[i] by the value-type count, so the graph must have a sub-graph for
                // each value type.
                for (int i = 0; i < this.ValueTypes.Count; i++) {
                    this.PopulateGraph(this.Graph[i], this.ValueTypes[i]);
                }
            });
        }

        #region Value Type Support

        /// <summary>
        /// Populates the given graph with this log's data
        /// </summary>
        /// <param name="silg"></param>
        /// <param name="vt"></param>
        private void PopulateGraph(MELTALIO.IXYGraph silg, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD vt) {
            // init true means existing lines are fully re-initialized rather than updated.
            this.PopulateGraph(silg, vt, true);
        }

        /// <summary>
        /// Populates the given graph with this log's data
        /// </summary>
        /// <param name="silg"></param>
        /// <param name="vt"></param>
        private void PopulateGraph(MELTALIO.IXYGraph silg, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD vt, bool init) {

            // Sets axis text and units for vt, then makes line i for each log i. Existing lines
            // are refilled or emptied; missing ones are added, tied to lineProps[i] and named
            // after the log. Finally the sub-graph is autoscaled.
            var graphLines = silg.GraphLines;

            float oldMinX = 0, oldMaxX = 0;

            // One title serves as both the y-axis text and the sub-graph's own text.
            string axisTitle = this.Logs.GetValueTypeTitle(vt);

            silg.YAxis.Text = axisTitle;
            silg.YAxis.UnitText = this.Provider.GetUnit(vt).Symbol;
            silg.AltYAxis.Visible = false;

            // Set the title of the graph to be the same as the y axis
            silg.Text = axisTitle;

            for (int i = 0; i < this.Logs.Count; i++) {
                var log = this.Logs[i];
                MELTALIO.IGraphLine gl = null;
                // When the check fails, the line still exists but is emptied, so line indexes stay
                // aligned with log indexes.
                bool canSwitchTypes = DRARENEX.ODPFECJPCDDFOGKHFPABFDGFAKEODOLFFKBG.CPAPHHOMMLADPJDCFJOADLCADPPPJOHEMEJF(vt, log);

                // Determine if a line already exists for this index
                if (i < graphLines.Count) {
                    gl = graphLines[i];

                    if (canSwitchTypes) {
                        if (init) {
                            // Initialize
                            this.unitManager.PopulateGraphLine(gl, log, vt);
                        }
                        else {
                            // Update
                            this.unitManager.UpdateGraphLine(gl, log, vt);
                        }
                    }
                    else {
                        // Clear out the old log line
                        gl.Clear();
                    }
                }
                else {
                    // Added inside INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC on the graph wrapper, the
                    // same wrapper GraphLines_ItemAdded runs its throwing body through.
                    this.EP_Logs_AllowedValueTypesChanged.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => {
                        gl = graphLines.Add();
                    });

                    if (canSwitchTypes) {
                        this.unitManager.PopulateGraphLine(gl, log, vt);
                    }
                    else {
                        // Clear out the old log line
                        gl.Clear();
                    }

                    if (i < this.lineProps.Count) {
                        // An existing entry for log i also takes this sub-graph's new line, so one
                        // entry holds log i's line in every sub-graph.
                        this.lineProps[i].AttachToGraphLine(gl, false);
                    }
                    else {
                        this.lineProps.Add(new GraphLineProperties(gl));
                    }

                    // The name is what the static-pressure code later uses to find a log's line
                    // with First.
                    gl.Name = log.Name;
                }

                var stalog = vt as ADHCBDEGDJMEBDGMLNONJOAACKBIPOFCIBAP;
                if (stalog != null && log is ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC) {
                    // Add the log's nodes overlay
                    (log as ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC).UpdateStaticPressureNodesOverlay(silg, vt, null, gl);
                }
            }

            // With a single sub-graph, the x range is saved and set to sentinels so AutoScale can
            // fit it. If either bound still holds its sentinel afterwards, the old range comes
            // back; for example a saved 0 to 120 is restored.
            if (this.Graph.Count == 1) {
                oldMinX = silg.XAxis.Min;
                oldMaxX = silg.XAxis.Max;

                silg.XAxis.Min = Single.MaxValue;
                silg.XAxis.Max = Single.MinValue;
            }

            silg.AutoScale();

            if (1 == this.Graph.Count) {
                if (silg.XAxis.Min == Single.MaxValue || silg.XAxis.Max == Single.MinValue) {
                    silg.XAxis.Min = oldMinX;
                    silg.XAxis.Max = oldMaxX;
                }
            }
        }

        protected void Dispose(bool disposing) {

            // A second call returns here, so the cleanup runs once.
            if (this.disposed) {
                return;
            }

            // Detaches the graph first, so the Clear below raises no line or graph callbacks into
            // this object.
            this.DetachFromGraph();

            // Runs while the log handlers are still subscribed, so Logs_Clearing detaches and
            // empties lineProps.
            this.Logs.Clear();

            // The constructor's handlers go once Clearing has run, so the provider and the log
            // list no longer reach this object.
            this.Provider.UnitChanged -= this.Provider_UnitChanged;
            this.Logs.ItemsSwapped -= this.Logs_ItemsSwapped;
            this.Logs.Clearing -= this.Logs_Clearing;
            this.Logs.ItemRemoved -= this.Logs_ItemRemoved;
            this.Logs.ItemInserted -= this.Logs_ItemInserted;
            this.Logs.AllowedValueTypesChanged -= this.Logs_AllowedValueTypesChanged;
            this.Logs.ValueTypeTitleChanged -= this.Logs_ValueTypeTitleChanged;
            this.Logs.ValueTypeChanged -= this.Logs_ValueTypeChanged;
            this.Logs.SecondaryLogChanged -= this.Logs_SecondaryLogChanged;

            this.disposed = true;
            // SuppressFinalize is called only on the Dispose() path; the finalizer path runs the
            // same cleanup.
            if (disposing) {
                GC.SuppressFinalize(this);
            }
        }

        public void Dispose() {
            // Public entry point; passes true so the finalizer is suppressed after cleanup.
            this.Dispose(true);
        }

        ~JOHKCONIIAILCDHCGANNNHAJKCDJCNNBJHLF() {
            // Finalizer path: runs Dispose(bool) with false, which skips SuppressFinalize.
            this.Dispose(false);
        }

        /// <summary>
        /// Hooks the four line-collection events of one sub-graph; DetachHandlersFromGraph removes
        /// the same four.
        /// </summary>
        private void AttachHandlersToGraph(MELTALIO.IXYGraph silg) {
            var glc = silg.GraphLines;
            glc.ItemRemoved += this.GraphLines_ItemRemoved;
            glc.ItemAdded += this.GraphLines_ItemAdded;
            glc.Sorted += this.GraphLines_Sorted;
            glc.Cleared += this.graphLines_CollectionCleared;
        }

        private void DetachHandlersFromGraph(MELTALIO.IXYGraph silg) {
            var glc = silg.GraphLines;
            glc.ItemRemoved -= this.GraphLines_ItemRemoved;
            glc.ItemAdded -= this.GraphLines_ItemAdded;
            glc.Sorted -= this.GraphLines_Sorted;
            glc.Cleared -= this.graphLines_CollectionCleared;

            // Also detaches line property i from line i, relying on lineProps having at least as
            // many entries as the sub-graph has lines.
            for (int i = 0; i < glc.Count; ++i) {
                this.lineProps[i].DetachFromGraphLine((MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA)glc[i]);
            }
        }
		#endregion

        #endregion Methods

        /// <summary>
        /// Each override lets the base Collection change the list first and then calls the owner,
        /// so the owner always sees the updated list: Clear goes to ValueTypesCleared, Insert to
        /// InsertValueType, Remove to RemoveValueType and Set to SetValueType.
        /// </summary>
        private class ValueTypeCollection : Collection<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> {
            #region Fields

            private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.JOHKCONIIAILCDHCGANNNHAJKCDJCNNBJHLF parent;

            #endregion Fields

            #region Constructors

            public ValueTypeCollection(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.JOHKCONIIAILCDHCGANNNHAJKCDJCNNBJHLF parent) {
                this.parent = parent;
            }

            #endregion Constructors

            #region Methods

            protected override void ClearItems() {

                base.ClearItems();

                this.parent.ValueTypesCleared();
            }

            protected override void InsertItem(int index, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD item) {
                base.InsertItem(index, item);

                this.parent.InsertValueType(index);
            }

            protected override void RemoveItem(int index) {
                // The old item is read before the base call removes it, so it can be passed on.
                var oldItem = base[index];
                base.RemoveItem(index);

                this.parent.RemoveValueType(index, oldItem);
            }

            protected override void SetItem(int index, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD item) {
                // The old item is captured before the base call overwrites the slot.
                var oldItem = base[index];
                base.SetItem(index, item);

                this.parent.SetValueType(index, oldItem);
            }

            #endregion Methods
        }
    }
}
