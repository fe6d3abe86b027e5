using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Com.Renlalio.Interop.Hydrostatic;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using Fennoro.Log.Document.Graph;
using Fennoro.Log.Graph;
using Fennoro.Math;
using Fennoro.Math.Units;

namespace Com.Renlalio.Interop.CustomGraphPoints
{
    /// <summary> Add/Remove/Update static pressure node annotations corresponding to the currently graphed drill pipe/bha serial number in elevation mode.</summary>
    public class StaticPressureNodesOverlayController : IGraphAnnotationController
    {
        #region Private Readonly Members

        /// <summary>Value type registered for the depth column</summary>
        private readonly ILogType _ebitUnit;

        /// <summary>Value type whose graphed lines receive the annotations</summary>
        private readonly ILogType _lwdUnit;

        /// <summary>Provides the logged units of the pressure nodes</summary>
        private readonly HydrostaticData _pressureNodes;
        #endregion

        #region Private Members

        /// <summary>Reference to the currently used <see cref="IGraphAnnotationRenderer" /></summary>
        private IGraphAnnotationRenderer _annotationRenderer;

        /// <summary>Reference to the static pressure nodes supplied by the renderer</summary>
        private IStaticPressureData _hydrostaticData;

        /// <summary>Reference to the current <see cref="IStackedLineGraph" /></summary>
        private IStackedLineGraph _graph;

        /// <summary>Container to hold BIT-Elevation updates that will trigger a UpdateOverlay</summary>
        private List<GraphSeriesEntry> _graphSeriesUpdateList;
        #endregion

        #region Constructors

        /// <summary> Add/Remove/Update static pressure node annotations corresponding to the currently graphed drill pipe/bha serial number in elevation mode.</summary>
        /// <param name="unitService">Unit service (contains <see cref="ColumnType.Depth" />)</param>
        /// <param name="pressureNodes"><see cref="HydrostaticData" /> object used by <see cref="StaticPressureNodesOverlayController" /> to convert units</param>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="pressureNodes" /> is <b>null</b></exception>
        /// <exception cref="InvalidOperationException">Thrown if <paramref name="unitService" /> does not have the required value types registered</exception>
        public StaticPressureNodesOverlayController(Fennoro.Log.Fields.IFieldService unitService, HydrostaticData pressureNodes)
        {
            _graphSeriesUpdateList = new List<GraphSeriesEntry>();
            if (pressureNodes is null)
            {
                throw new ArgumentNullException();
            }

            _pressureNodes = pressureNodes;
            // Subscribed before attaching, so the handler has to tolerate _graph being null.
            _pressureNodes.UnitChanged += OnHydroUnitChanged;

            _ebitUnit = unitService.GetValueTypeByKey(ColumnTypeKeys.GetKey(ColumnType.Depth));
            _lwdUnit = unitService.GetValueTypeByKey(TubeController.BitElevationLogType);
            // Both value types must be registered with the unit service.
            if (_ebitUnit is null || _lwdUnit is null)
            {
                throw new InvalidOperationException();
            }
        }

        #endregion

        #region Public Members

        /// <summary>Attach this service to the supplied <paramref name="renderer" />.  This will automatically determine if a BIT-Elevation is already drawn and update accordingly.</summary>
        /// <param name="renderer"></param>
        public void AttachTo(IGraphAnnotationRenderer renderer)
        {
            // A controller can be attached to one renderer only. A second attach throws.
            if (_annotationRenderer is not null)
            {
                throw new InvalidOperationException();
            }

            if (renderer is null)
            {
                throw new ArgumentNullException();
            }

            _annotationRenderer = renderer;
            _annotationRenderer.OnDisposing += OnRendererDisposing;
            _annotationRenderer.GraphChanged += OnRendererGraphChanged;
            _annotationRenderer.GraphLayoutChanged += OnRendererSeriesLayoutChanged;

            // ensure graph and graph series is processed
            OnRendererSeriesLayoutChanged(this, EventArgs.Empty);

            _hydrostaticData = _annotationRenderer.HydrostaticData;
            if (_hydrostaticData is not null)
            {
                _hydrostaticData.PressureNodesChanged += OnHydroPressureNodesChanged;
            }

            OnRendererGraphChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Private Member Methods - Clean-up/Null-Handlers

        /// <summary>Remove any BIT-Elevation annotations drawn on every <see cref="IGraphSeries" /> and clean up all event handlers.</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRendererDisposing(object sender, EventArgs e)
        {
            DisposeOfOverlays();

            _annotationRenderer.OnDisposing -= OnRendererDisposing;
            _annotationRenderer.GraphChanged -= OnRendererGraphChanged;
            _annotationRenderer.GraphLayoutChanged -= OnRendererSeriesLayoutChanged;
        }

        /// <summary>Event handler method for rendering PressureNode updates.</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRendererGraphChanged(object sender, EventArgs e)
        {
            // Handlers on the old graph's lines must be removed before the new graph is processed,
            // or the old lines would keep triggering redraws.
            if (_graph is not null)
            {
                DisposeOfOverlays();
                _pressureNodes.UnitChanged += OnHydroUnitChanged;
                if (_hydrostaticData is not null)
                {
                    _hydrostaticData.PressureNodesChanged += OnHydroPressureNodesChanged;
                }
            }

            if (_annotationRenderer.Graph is not null)
            {
                ProcessGraph(_annotationRenderer.Graph);
            }
        }

        /// <summary>Event handler method for updates to the graphed series</summary>
        /// <param name="graph"></param>
        private void ProcessGraph(IStackedLineGraph graph)
        {
            var foundAnnotatableLines = false;

            for (var i = 0; i < graph.Count; i++)
            {
                if (_annotationRenderer.GetGraphPrimaryType(i) == _lwdUnit)
                {
                    foundAnnotatableLines = true;
                    AddSeriesHandlers(graph[i].GraphLines[0]);
                }

                if (_annotationRenderer.GetGraphAlternateType(i) == _lwdUnit)
                {
                    foundAnnotatableLines = true;
                    AddSeriesHandlers(graph[i].GraphLines[1]);
                }
            }

            graph.XAxis.RangeChanged += OnRendererRedrawPressureNodes;
            _graph = graph;

            // The overlay is drawn only if some line plots _lwdUnit. The axis handler is still
            // attached either way.
            if (foundAnnotatableLines)
            {
                UpdateOverlay();
            }
        }

        /// <summary>Dispose of currently used overlay and null-ify properties/event-handlers</summary>
        private void DisposeOfOverlays()
        {
            // This also runs on every graph swap, not only when the renderer is disposed.
            if (_pressureNodes is not null)
            {
                _pressureNodes.UnitChanged -= OnHydroUnitChanged;
            }

            if (_hydrostaticData is not null)
            {
                _hydrostaticData.PressureNodesChanged -= OnHydroPressureNodesChanged;
            }

            if (_graph is not null)
            {
                // Which lines get unsubscribed is decided by the renderer's current types. These
                // must match the types used when the handlers were added, or the same lines are
                // not reached.
                for (var i = 0; i < _graph.Count; i++)
                {
                    if (_annotationRenderer.GetGraphPrimaryType(i) == _lwdUnit)
                    {
                        RemoveSeriesHandlers(_graph[i].GraphLines[0]);
                    }

                    if (_annotationRenderer.GetGraphAlternateType(i) == _lwdUnit)
                    {
                        RemoveSeriesHandlers(_graph[i].GraphLines[1]);
                    }
                }

                _graph.XAxis.RangeChanged -= OnRendererRedrawPressureNodes;
            }

            _graph = null;
        }

        #endregion

        #region Handle Changes in IDs

        /// <summary>Event handler method for updates to the size, color, shape, or range of the series used for BIT-Elevation</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRendererSeriesLayoutChanged(object sender, EventArgs e)
        {
            var newList = GetGraphSeriesUpdateList();
            // GraphSeriesEntry is a struct, so SequenceEqual compares Index and IsPrimary by
            // value. A redraw happens only when the set or order of these entries changes.
            if (!_graphSeriesUpdateList.SequenceEqual(newList))
            {
                _graphSeriesUpdateList = newList;

                // During AttachTo _graph is still null, so the first call only records the
                // entries.
                if (_graph is not null)
                {
                    UpdateOverlay();
                }
            }
        }

        /// <summary>Update a list of [Graph Serie number][<b>TRUE</b> if graphing on Primary <see cref="ILogType" />, <b>FALSE</b> for Alt] to easier track which
        /// graphs need BIT-Elevation annotations</summary>
        /// <returns></returns>
        private List<GraphSeriesEntry> GetGraphSeriesUpdateList()
        {
            var layout = _annotationRenderer.GraphLayout.ToList();

            // create a list of <graph #, IsOnPrimary>
            var newList = new List<GraphSeriesEntry>();
            for (var i = 0; i < layout.Count; i++)
            {
                // One entry per axis whose key is "lwd". A single layout index can yield two
                // entries.
                if (layout[i].PriSeriesTypeKey == "lwd")
                {
                    newList.Add(new() { Index = i, IsPrimary = true });
                }

                if (layout[i].AltSeriesTypeKey == "lwd")
                {
                    newList.Add(new() { Index = i, IsPrimary = false });
                }
            }

            return newList;
        }

        #endregion

        #region Handle updates to IDs

        /// <summary>Handle updates to the units of the pressure nodes</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnHydroUnitChanged(object sender, UnitChangedEventArgs e)
        {
            // No graph means nothing to redraw. This handler is subscribed in the constructor,
            // before any graph exists.
            if (_graph == null)
            {
                return;
            }

            // only update if the current overlay draws annotated points
            if (Enumerable.Range(0, _graph.Count).Any(_ => _lwdUnit == _annotationRenderer.GetGraphPrimaryType(_) ||
                                                          _lwdUnit == _annotationRenderer.GetGraphAlternateType(_)))
            {
                UpdateOverlay();
            }
        }

        /// <summary>Handle changes to the full array of BIT-ELevation over MTVD data</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnHydroPressureNodesChanged(object sender, EventArgs e)
        {
            // This checks the renderer's current graph, while the redraw below still needs _graph.
            if (_annotationRenderer.Graph is null ||
                !Enumerable.Range(0, _annotationRenderer.Graph.Count).Any(
                    _ => _lwdUnit == _annotationRenderer.GetGraphPrimaryType(_) ||
                         _lwdUnit == _annotationRenderer.GetGraphAlternateType(_)))
            {
                return;
            }

            if (_graph is not null)
            {
                UpdateOverlay();
            }
        }

        #endregion

        #region Handle redraws based on Axis event triggers

        /// <summary>Register <see cref="IGraphLine" /> for automatically updating BIT-Elevation annotations due to axis-movement.</summary>
        /// <param name="series"></param>
        private void AddSeriesHandlers(IGraphLine series)
        {
            series.PointsLineColorChanged += OnRendererRedrawPressureNodes;
            series.PointsShapeChanged += OnRendererRedrawPressureNodes;
            series.PointsSizeChanged += OnRendererRedrawPressureNodes;
            series.ParentGraph.XAxis.RangeChanged += OnRendererRedrawPressureNodes;
        }

        /// <summary>Remove <see cref="IGraphLine" /> for automatically updating BIT-Elevation annotations due to axis-movement.</summary>
        /// <param name="series"></param>
        private void RemoveSeriesHandlers(IGraphLine series)
        {
            // Null lines are skipped.
            if (series is null)
            {
                return;
            }

            series.PointsLineColorChanged -= OnRendererRedrawPressureNodes;
            series.PointsShapeChanged -= OnRendererRedrawPressureNodes;
            series.PointsSizeChanged -= OnRendererRedrawPressureNodes;
            series.ParentGraph.XAxis.RangeChanged -= OnRendererRedrawPressureNodes;
        }

        /// <summary>Event handler method for updating BIT-Elevation annotations.</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnRendererRedrawPressureNodes(object sender, EventArgs e)
        {
            if (_graph is null)
            {
                return;
            }

            UpdateOverlay();
        }

        #endregion

        #region Draw BIT-Elevation annotations

        /// <summary>Update/Redraw all BIT-Elevation annotations</summary>
        private void UpdateOverlay()
        {
            try
            {
                // Nothing is drawn once the renderer is disposed.
                if (_annotationRenderer.IsDisposed)
                {
                    return;
                }

                // Any exception stops the remaining series without notice, because the catch below
                // swallows everything. _graph must be non-null when this runs.
                for (var i = 0; i < _graph.Count; i++)
                {
                    UpdateOverlay(_graph[i], _annotationRenderer.GetGraphPrimaryType(i), _annotationRenderer.GetGraphAlternateType(i));
                }
            }
            catch
            {
                // empty
            }
        }

        /// <summary>Insert/update/remove all BIT-Elevation annotations at the <see cref="IGraphSeries" /> that is <paramref name="lineCharting" />.</summary>
        /// <param name="series"><see cref="IGraphSeries" /> to (re)draw BIT-Elevation annotations</param>
        /// <param name="seriesPrimary">Type of <see cref="ILogType" /> being graphed on the Primary axis</param>
        /// <param name="seriesAlt">Type of <see cref="ILogType" /> being graphed on the Alternate axis</param>
        /// <param name="lineCharting">
        ///     <see cref="IGraphLine" /> within <paramref name="series" /> to draw BIT-Elevation annotations. Set this to <b>NULL</b> to attempt to auto-find
        ///     the current line based on <paramref name="seriesPrimary" />.
        /// </param>
        public void UpdateStaticPressureNodesOverlay(IGraphSeries series, ILogType seriesPrimary, ILogType seriesAlt, IGraphLine lineCharting)
        {
            UpdateOverlay(series, seriesPrimary, seriesAlt, lineCharting);
        }

        /// <summary>Insert/update/remove all BIT-Elevation annotations at the Primary or Alt <see cref="IGraphSeries" />
        /// that <b>matches</b> the current <see cref="IGraphSeries" /> SeriesUid</summary>
        /// <param name="series"><see cref="IGraphSeries" /> to (re)draw BIT-Elevation annotations</param>
        /// <param name="seriesPrimary">Type of <see cref="ILogType" /> being graphed on the Primary axis</param>
        /// <param name="seriesAlt">Type of <see cref="ILogType" /> being graphed on the Alternate axis</param>
        private void UpdateOverlay(IGraphSeries series, ILogType seriesPrimary, ILogType seriesAlt)
        {
            UpdateOverlay(series, seriesPrimary, seriesAlt, null);
        }

        /// <summary>Insert/update/remove all BIT-Elevation annotations at the <see cref="IGraphSeries" /> that is <paramref name="lineCharting" />.
        /// Other annotations on the same line are removed first.</summary>
        /// <param name="series"><see cref="IGraphSeries" /> to (re)draw BIT-Elevation annotations</param>
        /// <param name="seriesPrimary">Type of <see cref="ILogType" /> being graphed on the Primary axis</param>
        /// <param name="seriesAlt">Type of <see cref="ILogType" /> being graphed on the Alternate axis</param>
        /// <param name="lineCharting">
        ///     <see cref="IGraphLine" /> within <paramref name="series" /> to draw BIT-Elevation annotations. Set this to <b>NULL</b> to attempt to auto-find
        ///     the current line based on <paramref name="seriesPrimary" />.
        /// </param>
        private void UpdateOverlay(IGraphSeries series, ILogType seriesPrimary, ILogType seriesAlt, IGraphLine lineCharting)
        {
            // check if we actually need to do anything
            // clear out annotations on graphs that are not LWD
            // ... also return if there are no Static Pressure nodes loaded
            if (seriesPrimary != _lwdUnit && seriesAlt != _lwdUnit ||
                _hydrostaticData is null || _hydrostaticData.PressureNodes is null ||
                _hydrostaticData.PressureNodes.Count == 0)
            {
                // Reached when neither axis plots _lwdUnit, or no pressure nodes are loaded. Any
                // existing annotations on the series are cleared.
                if (series.Annotations.Count > 0)
                {
                    series.ClearAnnotations();
                }

                return;
            }

            var pressureNodes = _hydrostaticData.PressureNodes;
            _hydrostaticData.UpdateCachedPressureNodes();

            // get current logger/database units
            var dbDepthUnit = _lwdUnit.GetDefaultUnit(_annotationRenderer.LogTypeGeneral.GetDefaultUnitSystem());
            var loggedDepthUnit = _pressureNodes.GetUnit(_lwdUnit);
            var dbBitElevationUnit = _ebitUnit.GetDefaultUnit(_annotationRenderer.LogTypeGeneral.GetDefaultUnitSystem());
            var loggedBitElevationUnit = _pressureNodes.GetUnit(_ebitUnit);
            // The factors are computed on every call, but they are only applied when the units
            // differ, as checked below.
            var v = (float)dbDepthUnit.ComputeConversionFrom(loggedDepthUnit);
            var h = (float)dbBitElevationUnit.ComputeConversionFrom(loggedBitElevationUnit);

            // get line primary not defined
            var lineChart = lineCharting ?? series.GraphLines[seriesPrimary == _lwdUnit ? 0 : 1];
            var searchLine = lineChart;

            // skip the first node unless atmospheric pressure or BOP elevation is known
            var i = !float.IsNaN(_annotationRenderer.AtmosphericPsi) || !float.IsNaN(_hydrostaticData.GetBopElevation()) ? 0 : 1;

            // Walk backwards by hand: after RemoveAnnotation(j) the next annotation shifts into
            // slot j, so j-- re-checks that slot. This removes every annotation that is not a
            // PointAnnotation, plus point annotations tied to this line. Point annotations on the
            // other line of the same series are kept. The cast throws unless the series is a
            // StackedGraphSeries.
            for (var j = 0; j < series.Annotations.Count; j++)
            {
                if (series.Annotations[j] is not PointAnnotation ||
                    searchLine == series.Annotations[j].ForLine)
                {
                    ((StackedGraphSeries)series).RemoveAnnotation(j);
                    j--;
                }
            }

            // add pressure nodes
            var boundaries = pressureNodes.Count;
            for (var j = i; j < boundaries; j++)
            {
                var ba = new PointAnnotation();
                var point = new PointF(pressureNodes[j].Depth, pressureNodes[j].Pressure);
                // With no line to attach to, no markers are added, but the annotations removed
                // above stay removed.
                if (lineChart is null)
                {
                    break;
                }

                // Nodes 0 and 1 are drawn in red so they stand out, or in black if the line itself
                // is red. Later nodes take the line's own color.
                ba.SetLineColor(j < 2 ? lineChart.PointsLineColor == Color.Red ? Color.Black : Color.Red : lineChart.PointsLineColor);
                // The fill reads GetLineColor(), so SetLineColor must stay above this call. Hollow
                // nodes get a transparent fill.
                ba.SetFillColor(pressureNodes[j].IsHollow
                    ? Color.Transparent
                    : ba.GetLineColor());
                // Nodes 0 and 1 are drawn as triangles if the line uses triangles, and as circles
                // otherwise. Later nodes copy the line's shape.
                ba.SetShape(
                    j < 2
                        ? lineChart.PointsShape == PointMarker.ShapeType.Triangle
                            ? PointMarker.ShapeType.Triangle
                            : PointMarker.ShapeType.Circle
                        : lineChart.PointsShape);
                // Markers are 1.5 times the line's point size, e.g. size 4 gives 6.
                ba.SetSize(1.5f * lineChart.PointsSize);
                // Draw against the alternate Y axis when the primary axis is not plotting
                // _lwdUnit.
                ba.UseAltY = seriesPrimary != _lwdUnit;
                ba.ForLine = lineChart;

                // Scale only when the database and logged units are different objects. X uses the
                // _ebitUnit factor h, e.g. h = 2 turns 1500 into 3000.
                if (!ReferenceEquals(dbBitElevationUnit, loggedBitElevationUnit))
                {
                    point.X *= h;
                }

                // Y uses the _lwdUnit factor v, applied under the same rule as X.
                if (!ReferenceEquals(dbDepthUnit, loggedDepthUnit))
                {
                    point.Y *= v;
                }

                if (series.ElevationMode)
                {
                    // In elevation mode X is measured back from the maximum depth, e.g. max 10000
                    // and node 2500 gives 7500. The last argument is true only when the X axis
                    // unit text is "ft/hr".
                    point.X = LogFileInfo.GetMaxDepth(lineChart.LogName, lineChart.FilePath, lineChart.InfText, series.XAxis.UnitText == "ft/hr") - point.X;
                }

                if (series.Logarithmic)
                {
                    // Plot log10 of Y on logarithmic axes, e.g. 100 gives 2. Zero has no
                    // logarithm, so it is pinned to -2. Negative values give NaN.
                    point.Y = point.Y == 0f ? -2f : (float)Math.Log10(point.Y);
                }

                ba.SetLocation(point);
                series.AddAnnotation(ba);
            }

            series.AnnotationsVisible = true;
        }


        #endregion

        #region Private Structs

        /// <summary> Structure to allow for a list to store changes to graphSeries that are graphing LWD</summary>
        private struct GraphSeriesEntry
        {
            /// <summary>Index into <see cref="IStackedLineGraph" /> (or similar object)</summary>
            public int Index;

            /// <summary><b>TRUE</b> if graphed on the Primary axis, else <b>FALSE</b> if graphed on Alternate</summary>
            public bool IsPrimary;
        }
        #endregion
    }
}
