/*
 * Keeps a set of logs, turns each log case's selected SWL point into a single-point line on an
 * attached XY graph, and keeps the graph, its axis labels and a running total of SWL points in
 * step with changes. Logs enter through AddLog, which subscribes to the events of each case, of
 * the log and of its parent log graph; those events, unit changes from the unit manager and graph
 * type changes all lead to RebuildGraph. RebuildGraph clears the graph and redraws every log
 * through AddLogGraphLines, which asks GetDisplayPoint for values already converted to display
 * units. AttachToGraph and DetachFromGraph move the drawing between graph controls. Unit changes
 * that arrive while no graph is attached are remembered and applied to the axes on the next
 * attach.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using GARRARIX;
using CALLETO;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using Fennoro.Apps.DisplayLog;
using Fennoro.Apps.DisplayLog.Log;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using Microsoft.Practices.Unity;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Serializable, so fields marked NonSerialized (the disposed flag and the live graph) are not
    /// saved with the instance; the other fields are serialized with it.
    /// </summary>
    [Serializable]
    public class HOOEDDEPEIPPMLACHOHKIHLEKACPPHNPLLHB : NFMMKEEABNMBDGEKINJNJLJFIDNEIPIKNCIP, IDisposable
    {
        /// <summary>
        /// Logs shown on the graph, in the order they were added; a log's index here selects its
        /// line style and its slot in graphLineProperties and logPointCounts.
        /// </summary>
        [GLNDABKHBIKLJIGMCBOGCDGMIKAMABHKHCBH("logs")]
        private List<DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC> logs;

        /// <summary>
        /// Last SWL point count seen for each log, at the same index as in logs, so a count change
        /// can be applied to dataPointsCount as a difference.
        /// </summary>
        private List<int> logPointCounts;

        /// <summary>
        /// Read-only wrapper, so callers cannot add or remove logs except through AddLog.
        /// </summary>
        public IList<DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC> Logs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return logs.AsReadOnly();
            }
        }

        [NonSerialized]
        private bool disposed;

        [NonSerialized]
        private MELTALIO.IXYGraph graph;

        /// <summary>
        /// Graph settings object, created on the first AttachToGraph and reused on later attaches;
        /// its presence tells AttachToGraph whether this is the first attach.
        /// </summary>
        private GraphLayouts.LineGraphSettings graphAttachment;

        /// <summary>
        /// One properties object per log index; entries are created lazily by AddLogGraphLines and
        /// kept across rebuilds, so a log keeps its style on each redraw.
        /// </summary>
        private List<GraphLineProperties> graphLineProperties;

        /// <summary>
        /// Sum of SwlPointsCount over all added logs, kept up to date by AddLog and
        /// OnLogSwlPointsCountChanged.
        /// </summary>
        [GLNDABKHBIKLJIGMCBOGCDGMIKAMABHKHCBH("dataPointsCount")]
        private int dataPointsCount;

        private readonly DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH unitManager;

        /// <summary>
        /// Supported graph types with their descriptions; the GraphType setter rejects any value
        /// not in this map.
        /// </summary>
        private readonly IDictionary<Fennoro.Apps.DisplayLog.Log.SwlGraphType, NGNCCFCNCDKGOGHJGPFMJIPICJJNLHFAACEC> graphTypes;

        private readonly IUnityContainer container;

        /// <summary>
        /// Old unit of an axis when a unit change arrived while no graph was attached;
        /// AttachToGraph converts the new graph's axis from it and then clears it.
        /// </summary>
        private DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC pendingOldYUnit;

        private DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC pendingOldXUnit;

        /// <summary>
        /// Set when the graph type changes, so the next AttachToGraph autoscales instead of
        /// converting axis ranges from pending units.
        /// </summary>
        private bool graphTypeChanged;

        [GLNDABKHBIKLJIGMCBOGCDGMIKAMABHKHCBH("swlGraphType")]
        private Fennoro.Apps.DisplayLog.Log.SwlGraphType swlGraphType;

        public MELTALIO.IXYGraph Graph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return graph;
            }
        }

        /// <summary>
        /// Setting the same value does nothing; an unknown value throws
        /// InvalidEnumArgumentException before any state changes.
        /// </summary>
        public Fennoro.Apps.DisplayLog.Log.SwlGraphType GraphType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (disposed)
                {
                    throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50420));
                }
                return swlGraphType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (disposed)
                {
                    throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50452));
                }
                if (value == swlGraphType)
                {
                    return;
                }
                if (!graphTypes.ContainsKey(value))
                {
                    throw new InvalidEnumArgumentException();
                }
                swlGraphType = value;
                // The old Y unit belonged to the previous graph type, so it is dropped rather than
                // applied to the new Y axis.
                graphTypeChanged = true;
                pendingOldYUnit = null;
                // With a graph attached and at least one log, the lines are redrawn and the scale
                // reset at once; otherwise graphTypeChanged triggers autoscaling on the next
                // attach.
                if (graph != null && logs.Count > 0)
                {
                    RebuildGraph(graph);
                    graph.AutoScale();
                }
            }
        }

        /// <summary>
        /// Description of the current graph type; it also serves as the Y column passed to the unit
        /// manager.
        /// </summary>
        public NGNCCFCNCDKGOGHJGPFMJIPICJJNLHFAACEC GraphTypeInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return graphTypes[swlGraphType];
            }
        }

        public int DataPointsCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return dataPointsCount;
            }
        }

        public event EventHandler DataPointsCountChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnDataPointsCountChanged()
        {
            // Raised with EventArgs.Empty whenever dataPointsCount is actually changed.
            if (this.DataPointsCountChanged != null)
            {
                this.DataPointsCountChanged(this, EventArgs.Empty);
            }
        }

        private DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columnsInfo;

        /// <summary>
        /// Marked for injection as a dependency; if nothing is injected before first use, the
        /// getter resolves and caches an instance itself.
        /// </summary>
        [Unity.Dependency]
        public DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB ColumnsInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                columnsInfo ??= GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB>();
                return columnsInfo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The value can be assigned only once: after an injection or after a first read
                // through the getter, any further set throws.
                if (columnsInfo != null)
                {
                    throw new InvalidOperationException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50548));
                }
                columnsInfo = value;
            }
        }

        /// <summary>
        /// All three arguments are required; a null throws ArgumentNullException without naming the
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HOOEDDEPEIPPMLACHOHKIHLEKACPPHNPLLHB(DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH unitManager, PGNMGFGNGADHIBJAHNBJDOJJMMLAOOLCOHCL graphTypeProvider, IUnityContainer container)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            if (unitManager == null || graphTypeProvider == null || container == null)
            {
                throw new ArgumentNullException();
            }
            this.container = container;
            this.unitManager = unitManager;
            graphTypes = graphTypeProvider.GraphTypes;
            logs = new List<DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC>();
            logPointCounts = new List<int>();
            // Unit changes are followed for the whole life of the instance so axes and points can
            // be converted.
            this.unitManager.UnitChanged += new EventHandler<DRARENEX.ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC>(OnUnitChanged);
        }

        /// <summary>
        /// Only the Depth column's unit (X) and the graph type's unit (Y) matter here. When neither
        /// changed, or no points exist yet, nothing happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnUnitChanged(object sender, DRARENEX.ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC e)
        {
            DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD timeUnit = ColumnsInfo.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Depth];
            if (DataPointsCount == 0 || !e.UnitHasChanged(timeUnit) && !e.UnitHasChanged(GraphTypeInfo))
            {
                return;
            }
            // Redrawing first puts the points into the new units before the axis ranges are
            // converted.
            if (graph != null)
            {
                RebuildGraph(graph);
            }
            if (e.UnitHasChanged(timeUnit))
            {
                if (graph != null)
                {
                    // With a graph attached, the X axis range is converted at once from the old
                    // unit to the new one.
                    CALLETO.HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(graph.XAxis, e.GetOldUnit(timeUnit), e.GetNewUnit(timeUnit));
                }
                else
                {
                    // With no graph, the old X unit is stored so AttachToGraph can convert the
                    // next graph's axis.
                    pendingOldXUnit = e.GetOldUnit(timeUnit);
                }
            }
            if (e.UnitHasChanged(GraphTypeInfo))
            {
                if (graph != null)
                {
                    CALLETO.HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(graph.YAxis, e.GetOldUnit(GraphTypeInfo), e.GetNewUnit(GraphTypeInfo));
                    // Returning here leaves pendingOldYUnit untouched while a graph is attached.
                    return;
                }
                pendingOldYUnit = e.GetOldUnit(GraphTypeInfo);
            }
        }

        /// <summary>
        /// Adding a log already in the list does nothing, so its events are never subscribed twice
        /// and its points are not counted twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddLog(DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC log)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50484));
            }
            if (logs.Contains(log))
            {
                return;
            }
            // Logs are compared side by side (one style per log index); logPointCounts stays
            // index-aligned with logs.
            logs.Add(log);
            logPointCounts.Add(log.SwlPointsCount);
            // Each of the three point events of every case in every branch leads to the same
            // redraw handler.
            foreach (IList<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI> branch in log.Cases)
            {
                foreach (var @case in branch)
                {
                    @case.SwlPointCleared += new EventHandler(OnCaseSwlPointChanged);
                    @case.SwlPointSet += new EventHandler(OnCaseSwlPointChanged);
                    @case.SwlPointChanged += new EventHandler(OnCaseSwlPointChanged);
                }
            }
            log.ParentLogGraph.AtmosphericPsiChanged += new EventHandler(OnAtmosphericPsiChanged);
            log.SwlPointsCountChanged += new EventHandler(OnLogSwlPointsCountChanged);
            // The redraw happens before the counter update, so DataPointsCountChanged handlers see
            // the graph already redrawn.
            if (graph != null)
            {
                RebuildGraph(graph);
                graph.AutoScale();
            }
            // A log with no points changes neither the total nor raises the event.
            if (log.SwlPointsCount != 0)
            {
                dataPointsCount += log.SwlPointsCount;
                OnDataPointsCountChanged();
            }
        }

        /// <summary>
        /// Applies only the difference between the log's new count and its cached count. Example:
        /// cached 5, new 8, total 20 gives a total of 23 and a cached 8. Senders that are not a
        /// listed log, or unchanged counts, are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLogSwlPointsCountChanged(object sender, EventArgs e)
        {
            DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC log = sender as DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC;
            if (log == null)
            {
                return;
            }
            int i = logs.IndexOf(log);
            if (i < 0 || logPointCounts[i] == log.SwlPointsCount)
            {
                return;
            }
            dataPointsCount += log.SwlPointsCount - logPointCounts[i];
            logPointCounts[i] = log.SwlPointsCount;
            OnDataPointsCountChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAtmosphericPsiChanged(object sender, EventArgs e)
        {
            // Atmospheric pressure affects points only when the graph type is not its zero value,
            // so other types skip the redraw.
            if (graph == null || swlGraphType == 0 || logs.Count == 0)
            {
                return;
            }
            RebuildGraph(graph);
            graph.AutoScale();
        }

        /// <summary>
        /// Unlike the other event handlers, this one throws when the instance has been disposed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCaseSwlPointChanged(object sender, EventArgs e)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50516));
            }
            if (graph == null)
            {
                return;
            }
            RebuildGraph(graph);
            graph.AutoScale();
        }

        /// <summary>
        /// X is the case's depth converted to the Depth column's display unit; Y is converted to
        /// the current graph type's unit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PointF GetDisplayPoint(KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI @case, float atmosphericPsi)
        {
            PointF pointF = GetEnglishPoint(@case, atmosphericPsi);
            return new PointF(ConvertFromEnglishUnit(pointF.X, ColumnsInfo.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[Fennoro.Log.Data.ColumnType.Depth]), ConvertFromEnglishUnit(pointF.Y, GraphTypeInfo));
        }

        /// <summary>
        /// The value is multiplied by a factor only when the unit manager's unit for the column is
        /// not the same object as the column's English unit; otherwise it is returned unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float ConvertFromEnglishUnit(float value, DRARENEX.FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF column)
        {
            DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit = unitManager.GetUnit(column);
            DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC englishUnit = column.EnglishUnit;
            if (!ReferenceEquals(unit, englishUnit))
            {
                return value * (float)englishUnit.PCFCDNCLKIDDMIBMMHMOOMAFBFJANJBMBDBD(unit);
            }
            return value;
        }

        /// <summary>
        /// Builds the point in English units from the case's depth and the Hpt column of the data
        /// row at SwlPointIndex. A negative index gives (0, 0).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PointF GetEnglishPoint(KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI @case, float atmosphericPsi)
        {
            float x = 0f;
            float y = 0f;
            if (@case.SwlPointIndex < 0)
            {
                return new PointF(0f, 0f);
            }
            int gswlPressureIndex = @case.LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA()[Fennoro.Log.Data.ColumnType.Hpt];
            x = @case.Depth;
            y = @case.DataTable[@case.SwlPointIndex][gswlPressureIndex];
            // With the zero graph type, Y is the raw table value. Any other type subtracts
            // atmospheric pressure; TruePressure stops there.
            if (swlGraphType != 0)
            {
                y -= atmosphericPsi;
                if (swlGraphType != Fennoro.Apps.DisplayLog.Log.SwlGraphType.TruePressure)
                {
                    // Other types turn the pressure into a depth-based value. Example: depth 100,
                    // reading 20, atmospheric 14.7 gives 5.3, then 100 - 5.3 * 2.31 = 87.757.
                    y = x - y * 2.31f;
                }
            }
            return new PointF(x, y);
        }

        /// <summary>
        /// Adds one single-point graph line for each case of the log that has an SWL point, all
        /// sharing the log's properties object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddLogGraphLines(MELTALIO.IXYGraph targetGraph, int logIndex)
        {
            GraphLineProperties glp = null;
            MELTALIO.IGraphLineCollection graphLines = targetGraph.GraphLines;
            DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC log = logs[logIndex];
            float atmosphericPsi = log.ParentLogGraph.AtmosphericPsi;
            // True when this log index has no properties yet; such an entry is created before any
            // early return, so graphLineProperties stays index-aligned with logs.
            bool newGlp = graphLineProperties.Count <= logIndex;
            bool first = true;
            if (newGlp)
            {
                glp = new GraphLineProperties();
                graphLineProperties.Add(glp);
            }
            else
            {
                glp = graphLineProperties[logIndex];
            }
            // With the atmospheric value unknown, only the zero graph type can be drawn; other
            // types draw nothing for this log.
            if (float.IsNaN(atmosphericPsi) && swlGraphType != 0)
            {
                return;
            }
            foreach (IList<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI> columns in log.Cases)
            {
                foreach (KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI @case in columns)
                {
                    if (@case.SwlPointIndex < 0)
                    {
                        continue;
                    }
                    // Each case gets its own line holding only its own point.
                    MELTALIO.IGraphLine graphLine = graphLines.Add();
                    PointF pointF = GetDisplayPoint(@case, atmosphericPsi);
                    ((IDictionary<float, float>)graphLine).Add(pointF.X, pointF.Y);
                    // The first line of the log carries the visible style: points only, no
                    // connecting line, no fill. Later lines share the same properties and are
                    // hidden from the properties list, so each log appears once there.
                    if (first)
                    {
                        glp.AttachToGraphLine(graphLine, newGlp);
                        graphLine.LineVisible = false;
                        graphLine.PointsVisible = true;
                        graphLine.FillVisible = false;
                        if (newGlp)
                        {
                            graphLine.SetDefaultColor(logIndex);
                            // Default colour and shape are set only when the properties object is
                            // new. The shape cycles through three values by index, so log 4 gets
                            // shape 1.
                            graphLine.PointsShape = (Fennoro.Log.Graph.Rendering.Shapes.ShapeType)(logIndex % 3);
                        }
                        first = false;
                    }
                    else
                    {
                        glp.AttachToGraphLine(graphLine, false);
                        graphLine.HiddenFromPropertiesList = true;
                    }
                    graphLine.Name = @case.Name;
                }
            }
        }

        /// <summary>
        /// Redraws everything from scratch: every properties object is detached from its old lines,
        /// all lines are removed, each log is added again in index order, and the axis labels are
        /// set from the current units.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildGraph(MELTALIO.IXYGraph targetGraph)
        {
            // Read once, so the Y label and Y unit both come from the same graph type.
            NGNCCFCNCDKGOGHJGPFMJIPICJJNLHFAACEC graphTypeInfo = GraphTypeInfo;
            foreach (GraphLineProperties glp in graphLineProperties)
            {
                glp.DetachFromAllGraphLines();
            }
            targetGraph.GraphLines.Clear();
            for (int i = 0; i < logs.Count; i++)
            {
                AddLogGraphLines(targetGraph, i);
            }
            DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD timeInfo = ColumnsInfo.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[Fennoro.Log.Data.ColumnType.Depth];
            targetGraph.XAxis.Text = timeInfo.Name;
            targetGraph.XAxis.UnitText = unitManager.GetUnit(timeInfo).Symbol;
            targetGraph.YAxis.Text = graphTypeInfo.Name;
            targetGraph.YAxis.UnitText = unitManager.GetUnit(graphTypeInfo).Symbol;
        }

        /// <summary>
        /// Moves the drawing onto targetGraph, detaching from any current graph first. The graph
        /// field is set only at the end, after the lines have been built.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AttachToGraph(MELTALIO.IXYGraph targetGraph)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50612));
            }
            if (graph != null)
            {
                DetachFromGraph();
            }
            // True only on the first attach, when no settings object exists yet.
            bool updateParameters = graphAttachment == null;
            targetGraph.GraphLines.Clear();
            if (graphAttachment == null)
            {
                graphAttachment = new GraphLayouts.LineGraphSettings(targetGraph);
            }
            else
            {
                graphAttachment.AttachToGraph(targetGraph, false);
            }
            graphLineProperties ??= new List<GraphLineProperties>();
            RebuildGraph(targetGraph);
            // The first attach or a changed graph type resets the scale. Otherwise the axis ranges
            // are converted from any units that changed while detached.
            if (updateParameters || graphTypeChanged)
            {
                targetGraph.AutoScale();
            }
            else
            {
                if (pendingOldXUnit != null)
                {
                    HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(targetGraph.XAxis, pendingOldXUnit, unitManager.GetUnit(ColumnsInfo.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[Fennoro.Log.Data.ColumnType.Depth]));
                }
                if (pendingOldYUnit != null)
                {
                    HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(targetGraph.YAxis, pendingOldYUnit, unitManager.GetUnit(GraphTypeInfo));
                }
            }
            // Pending units and the type flag have been consumed whatever branch ran, so they are
            // cleared before the graph is stored.
            pendingOldXUnit = null;
            pendingOldYUnit = null;
            graphTypeChanged = false;
            graph = targetGraph;
        }

        /// <summary>
        /// Does nothing when not attached. Otherwise it releases the lines and the settings, drops
        /// pending units and clears the graph field. Logs and properties objects stay for a later
        /// AttachToGraph.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DetachFromGraph()
        {
            if (graph == null)
            {
                return;
            }
            foreach (GraphLineProperties glp in graphLineProperties)
            {
                glp.DetachFromAllGraphLines();
            }
            graphAttachment.DetachFromGraph();
            pendingOldXUnit = null;
            pendingOldYUnit = null;
            graphTypeChanged = false;
            graph = null;
        }

        private OHDMNJPGCILKOEHMMHMOPNFFGBLBHCMNCFBN form;

        /// <summary>
        /// The form is resolved from the container on first call and cached until it closes, so
        /// repeated calls return the same open form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public OHDMNJPGCILKOEHMMHMOPNFFGBLBHCMNCFBN GetForm()
        {
            if (form == null)
            {
                form = container.Resolve<OHDMNJPGCILKOEHMMHMOPNFFGBLBHCMNCFBN>();
                form.FormClosed += new System.Windows.Forms.FormClosedEventHandler(OnFormClosed);
            }
            return form;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            System.Windows.Forms.Form closedForm = sender as System.Windows.Forms.Form;
            if (closedForm != null)
            {
                closedForm.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(OnFormClosed);
            }
            // The cache is cleared only if the closed form is the cached one; any other form just
            // loses this handler.
            if (ReferenceEquals(form, closedForm))
            {
                form = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~HOOEDDEPEIPPMLACHOHKIHLEKACPPHNPLLHB()
        {
            Dispose(false);
        }

        /// <summary>
        /// A second call does nothing. The finalizer path runs the same cleanup, and only an
        /// explicit Dispose suppresses finalization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            // Detaching first uses graphLineProperties and graphAttachment, which are disposed and
            // nulled below.
            DetachFromGraph();
            graph = null;
            logs = null;
            if (graphAttachment != null)
            {
                graphAttachment.Dispose();
                graphAttachment = null;
            }
            if (graphLineProperties != null)
            {
                foreach (GraphLineProperties glp in graphLineProperties)
                {
                    glp.Dispose();
                }
                graphLineProperties = null;
            }
            if (form != null)
            {
                form.Dispose();
                form = null;
            }
            disposed = true;
            if (disposing)
            {
                GC.SuppressFinalize(this);
            }
        }
    }
}
