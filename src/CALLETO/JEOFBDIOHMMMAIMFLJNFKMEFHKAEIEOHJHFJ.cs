using System;
using System.Linq;
using DRARENEX;
using MELTALIO;
using Fennoro.Components.Graphing;

namespace CALLETO
{
    /// <summary>
    /// A log drawn as one line of its GraphDataType on a single XY graph (a response or
    /// dissipation test over time). The X axis follows new rows: follow mode shows a window of
    /// NewDataFollowRange that holds the newest value, expand mode grows from 0 in steps of
    /// NewDataExpandIncrement but never below NewDataExpandMinRange. The Y axis is widened to the
    /// data in the window (and always shows 0), and narrowed only when it is a hundred times too
    /// high.
    /// </summary>
    public class JEOFBDIOHMMMAIMFLJNFKMEFHKAEIEOHJHFJ : JOONJIFPKHIFEKKEEOMAHICCLFBIKOGKCNDN, GKEGPMAAJMGLPNOJCJMBLJMBPDEOLKFHCIPJ
    {
        private IXYGraph graph;
        private bool isDisposed;
        private GraphLayouts.LineGraphSettings graphProperties;
        private GraphLineProperties graphLineProperties;
        private bool mipResponseGraph;
        private bool newDataFollow = true;
        private int newDataFollowRange = 10;
        private int newDataExpandIncrement = 10;
        private int newDataExpandMinRange = 30;
        private KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD graphDataType;

        public event EventHandler GraphDataTypeChanged;

        public new IXYGraph Graph
        {
            get { return graph; }
        }

        public virtual void AttachToGraph(IXYGraph graph)
        {
            if (isDisposed)
                throw new ObjectDisposedException(GetType().Name);
            if (graph == null)
                throw new ArgumentNullException("graph");
            if (this.graph != null)
                FDNOKBOFKEPOHBIIJMIFGHBLLACBNDAKICGN().INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(DetachFromGraph);
            // Read before the settings are made, so only the first attach autoscales.
            bool justCreated = graphProperties == null;
            if (graphDataType == null)
            {
                // Without a chosen type, the value type of the log type's first chart column.
                graphDataType = LONHGELKBHBGNONECMPGJCJPACKJKMDJBGKI().CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[LogTypeGeneral.MNFBLDCBGLPNFPMKPOLFPPENGBBOPCGGNKIJ()[0]];
            }
            if (graphProperties == null)
                graphProperties = new GraphLayouts.LineGraphSettings(graph);
            else
                graphProperties.AttachToGraph(graph, false);
            // The graph keeps only this type's line, GraphLines[0] for the rest of the class.
            graph.GraphLines.Clear();
            AddValueTypeLine(graph, graphDataType);
            graph.XAxis.Text = GetValueTypeTitle(FBAJLMPBCCOFNCHGMJHBEMENMNGDINKBOEOF().ValueType);
            graph.XAxis.UnitText = FBAJLMPBCCOFNCHGMJHBEMENMNGDINKBOEOF().CurrentUnit.Symbol;
            graph.Disposed += Graph_Disposed;
            if (justCreated)
                graph.AutoScale();
            this.graph = graph;
            OnGraphChanged();
        }

        private void Graph_Disposed(object sender, EventArgs e)
        {
            // A graph this log has left already is no concern of it.
            if (!isDisposed && sender == graph)
                DetachFromGraph();
        }

        public override void DetachFromGraph()
        {
            if (graph == null)
                return;
            if (isDisposed)
                throw new ObjectDisposedException(GetType().Name);
            graph.Disposed -= Graph_Disposed;
            graphProperties.DetachFromGraph();
            if (graphLineProperties != null)
                graphLineProperties.DetachFromAllGraphLines();
            graph = null;
            OnGraphChanged();
        }

        public virtual KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD GraphDataType
        {
            get
            {
                if (isDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                return graphDataType;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // Every column the type needs must be in this log's layout.
                if (value.RequiredColumns.Any(ct => !LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA().ContainsKey(ct)))
                    throw new ArgumentException();
                graphDataType = value;
                if (graph != null)
                {
                    if (graph.GraphLines.Count <= 0)
                    {
                        AddValueTypeLine(graph, value);
                    }
                    else
                    {
                        // The first line is refilled and retitled.
                        IGraphLine line = graph.GraphLines[0];
                        string title = GetValueTypeTitle(value);
                        PopulateGraphLine(line, value);
                        line.Name = title;
                        graph.YAxis.Text = title;
                        graph.YAxis.UnitText = LKPOPKBMOLBIIFGOIKMAMFCFANIKPBAFNAAL().GetUnit(value).Symbol;
                    }
                    graph.AutoScale();
                }
                OnGraphDataTypeChanged();
            }
        }

        protected virtual void OnGraphDataTypeChanged()
        {
            if (GraphDataTypeChanged != null)
                GraphDataTypeChanged(this, EventArgs.Empty);
            OnPropertyChanged("GraphDataType");
        }

        protected override void UpdateForUnitChange(Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, bool> unitHasChanged, Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC> getOldUnit, Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC> getNewUnit)
        {
            if (graph == null || graphDataType == null)
                return;
            Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, IGraphAxis, bool> updateAxis = (vt, axis) =>
            {
                if (!unitHasChanged(vt))
                    return false;
                EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC oldUnit = getOldUnit(vt), newUnit = getNewUnit(vt);
                if (oldUnit == newUnit)
                    return false;
                LEPJIOKMKKFEFCJMHMOFNDOOCDFHIKKKHKPD(axis, oldUnit, newUnit);
                return true;
            };
            // Both axes are looked at, even when the X unit changed already.
            if (updateAxis(FBAJLMPBCCOFNCHGMJHBEMENMNGDINKBOEOF().ValueType, graph.XAxis) | updateAxis(graphDataType, graph.YAxis))
            {
                foreach (IGraphLine line in graph.GraphLines)
                    PopulateGraphLine(line, graphDataType);
            }
        }

        protected override void OnValueTypeTitleChanged(EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK e)
        {
            if (graph != null && !isDisposed)
            {
                KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD titled = e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN();
                // A type on both axes retitles the X axis only.
                if (titled == FBAJLMPBCCOFNCHGMJHBEMENMNGDINKBOEOF().ValueType)
                    graph.XAxis.Text = GetValueTypeTitle(titled);
                else if (graphDataType != null && titled == graphDataType)
                    graph.YAxis.Text = GetValueTypeTitle(titled);
            }
            base.OnValueTypeTitleChanged(e);
        }

        private void AddValueTypeLine(IXYGraph target, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
        {
            IGraphLine line = target.GraphLines.Add();
            string title = GetValueTypeTitle(valueType);
            PopulateGraphLine(line, valueType);
            // The line properties are made with the first line; later lines take the same ones.
            if (graphLineProperties == null)
                graphLineProperties = new GraphLineProperties(line);
            else
                graphLineProperties.AttachToGraphLine(line, false);
            line.Name = title;
            target.YAxis.Text = title;
            target.YAxis.UnitText = LKPOPKBMOLBIIFGOIKMAMFCFANIKPBAFNAAL().GetUnit(valueType).Symbol;
        }

        public override bool MipResponseGraph
        {
            get
            {
                if (isDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                return mipResponseGraph;
            }
            set
            {
                if (isDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                if (value == mipResponseGraph)
                    return;
                mipResponseGraph = value;
                OnPropertyChanged("MipResponseGraph");
            }
        }

        public override bool NewDataFollow
        {
            get
            {
                if (isDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                return newDataFollow;
            }
            set
            {
                if (isDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                if (value == newDataFollow)
                    return;
                newDataFollow = value;
                AutoScale();
                OnPropertyChanged("NewDataFollow");
            }
        }

        public override int NewDataFollowRange
        {
            get
            {
                if (isDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                return newDataFollowRange;
            }
            set
            {
                if (isDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                if (value == newDataFollowRange)
                    return;
                // AutoScale divides by the range.
                if (value <= 0)
                    throw new ArgumentOutOfRangeException();
                newDataFollowRange = value;
                if (newDataFollow)
                    AutoScale();
                OnPropertyChanged("NewDataFollowRange");
            }
        }

        public override int NewDataExpandIncrement
        {
            get
            {
                if (isDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                return newDataExpandIncrement;
            }
            set
            {
                if (isDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                if (value == newDataExpandIncrement)
                    return;
                if (value <= 0)
                    throw new ArgumentOutOfRangeException();
                newDataExpandIncrement = value;
                if (!newDataFollow)
                    AutoScale();
                OnPropertyChanged("NewDataExpandIncrement");
            }
        }

        public override int NewDataExpandMinRange
        {
            get
            {
                if (isDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                return newDataExpandMinRange;
            }
            set
            {
                if (isDisposed)
                    throw new ObjectDisposedException(GetType().Name);
                if (value == newDataExpandMinRange)
                    return;
                if (value < 0)
                    throw new ArgumentOutOfRangeException();
                newDataExpandMinRange = value;
                if (!newDataFollow)
                    AutoScale();
                OnPropertyChanged("NewDataExpandMinRange");
            }
        }

        public override void UpdateGraph()
        {
            if (graph == null || graphDataType == null)
                return;
            if (graph.GraphLines.Count <= 0)
                AddValueTypeLine(graph, graphDataType);
            else
                UpdateGraphLine(graph.GraphLines[0], graphDataType);
            if (!AutoScale())
                graph.Invalidate();
        }

        /// <summary>
        /// Sets the axes for the rows there are; true when an axis range was set.
        /// </summary>
        private bool AutoScale()
        {
            bool scaled = false;
            if (graph == null || graphDataType == null)
                return scaled;
            PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA xRange;
            if (DataTable.Count > 0)
            {
                HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ xConverter = FBAJLMPBCCOFNCHGMJHBEMENMNGDINKBOEOF();
                float maxX = (float)xConverter.ConvertFromNative(xConverter.ValueType.GetNativeValue(DataTable[DataTable.Count - 1]));
                if (newDataFollow)
                {
                    // A window of the follow range starting at the newest value rounded down to
                    // a multiple of the range: 27 with range 10 gives 20..30.
                    xRange = PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA.LLLENBDFNAODOLKLNNCLJNPHHBCIOBJOMNFM((float)Math.Floor(maxX / newDataFollowRange) * newDataFollowRange, newDataFollowRange);
                }
                else
                {
                    // From 0 to the newest value rounded up to the increment, at least the minimum
                    // range: 47 with 10 gives 0..50, 12 gives 0..30.
                    xRange = new PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA(0f, Math.Max(newDataExpandMinRange, (float)Math.Ceiling(maxX / newDataExpandIncrement) * newDataExpandIncrement));
                }
                if (xRange != PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA.FromAxis(graph.XAxis))
                {
                    xRange.ApplyTo(graph.XAxis);
                    scaled = true;
                }
                PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA yRange = GraphCore.RangeHelper.Combine(graph.GraphLines.Select(gl => gl.GetYRange(xRange)));
                // No value in the window leaves the Y axis as it is.
                if (!yRange.IsEmpty)
                {
                    // A tenth of the span is added on top.
                    yRange = new PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA(yRange.Min, yRange.Max + 0.1f * yRange.Span);
                    PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA oldRange = PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA.FromAxis(graph.YAxis);
                    // Widened when the data leave the axis, narrowed only when the old top is a
                    // hundred times the new one; a flat range is never applied.
                    if (yRange.Span != 0 && yRange != oldRange && (yRange.Max > oldRange.Max || yRange.Min < oldRange.Min || oldRange.Max >= 100 * yRange.Max))
                    {
                        yRange = yRange.Union(new PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA(0f, 0f)).GetRoundedRange();
                        yRange.ApplyTo(graph.YAxis);
                        scaled = true;
                    }
                }
            }
            else
            {
                // No rows: 0 to the follow range or the minimum expand range.
                xRange = new PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA(0f, newDataFollow ? newDataFollowRange : newDataExpandMinRange);
                if (xRange != PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA.FromAxis(graph.XAxis))
                {
                    xRange.ApplyTo(graph.XAxis);
                    scaled = true;
                }
            }
            return scaled;
        }

        protected override void Dispose(bool disposing)
        {
            if (isDisposed)
                return;
            // DetachFromGraph refuses once disposed, so it runs first.
            DetachFromGraph();
            isDisposed = true;
            base.Dispose(disposing);
        }
    }
}
