/*
 * Fills a graph line, a sorted depth-to-value map, from a log's data using unit converters that
 * are cached per column and set to the current display unit. UpdateGraphLine first walks the
 * SecondaryLog chain to find a log holding the required columns, then copies scale, elevation and
 * source details onto the line. It then takes one of three paths: shear wave velocities, custom
 * points clipped to the data's depth range, or appending data table rows. On the row path, points
 * are trimmed first and only rows past the line's current count are added, so repeated calls
 * extend or re-extend the curve instead of rebuilding it.
 */
using Fennoro.Log.Data;
using Fennoro.Log.Data.ShearWave;
using Fennoro.Log.Graph;
using Fennoro.Log.UnitConverters;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Fennoro.Log.Display.Artist
{
    public class CurveUpdater : UpdaterBase
    {
        private readonly LogUnitManager unitManager;
        private readonly ColumnManager columnManager;
        private readonly IUnitConverterProvider provider;
        /// <summary>
        /// Filled lazily by GetConverter and kept for the life of the updater.
        /// </summary>
        private Dictionary<ColumnDefinition, IUnitConverter> unitConverters;
        /// <summary>
        /// Refreshed from the parent graph on every UpdateGraphLine call; when true, values are
        /// stored as log10, with zero stored as -2.
        /// </summary>
        public bool isLogScale;

        public CurveUpdater(LogUnitManager unitManager, ColumnManager columnManager, IUnitConverterProvider provider)
        {
            if (unitManager == null || columnManager == null || provider == null)
            {
                throw new ArgumentNullException();
            }
            else
            {
                this.unitManager = unitManager;
                this.columnManager = columnManager;
                this.provider = provider;
            }

            unitConverters = new Dictionary<ColumnDefinition, IUnitConverter>();
        }

        public void UpdateGraphLine(GraphLine gl, Log.Data.Log log, ColumnDefinition ct, float min, PointF offset)
        {
            Log.Data.Log curLog = log;
            // Steps to the SecondaryLog while the current log lacks any required column; if the
            // chain ends first, the last log is used anyway.
            while(ct.RequiredColumns.Any(column => !curLog.LogTypeSpecific.GetColumns().ContainsKey(column)) && curLog.SecondaryLog != null)
            {
                curLog = curLog.SecondaryLog;
            }

            // The depth converter comes from the chosen log's default depth column, not from ct.
            IUnitConverter xConverter = GetConverter(columnManager.GetColumnDefinitions()[curLog.LogTypeGeneral.DefaultDepthCt()]);

            IUnitConverter valConverter = GetConverter(ct);

            // A cross-section child takes its parent's scale before isLogScale reads it.
            if (gl.ParentGraph.Parent != null
                && gl.ParentGraph.Parent.IsCrossSectGraph)
            {
                gl.ParentGraph.Logarithmic = gl.ParentGraph.Parent.Logarithmic;
            }

            isLogScale = gl.ParentGraph.Logarithmic;

            gl.LogName = curLog.Name;
            gl.ParentGraph.ElevationMode = (gl.ParentGraph.Parent != null)
                && gl.ParentGraph.Parent.ElevationMode;
            gl.InfText = curLog.InfText;
            gl.FilePath = curLog.FilePath;
            gl.IsCustom = ct is CustomColumnDefinition;

            //shear wave velocity graph
            if (valConverter.ValueType is ShearWaveColumn)
            {
                gl.Clear();
                ShearWaveColumn converter = valConverter.ValueType as ShearWaveColumn;
                ShearWaveLog hlog = curLog as ShearWaveLog;

                // Each pair holds depth at index 0 and velocity at index 1; no offset or log
                // scaling is applied on this path.
                foreach (float[] velos in converter.GetShearWaveVelocities(hlog))
                {
                    ((IDictionary<float, float>)gl).Add(velos[0], velos[1]);
                }

                return;
            }

            IList<DataTableValue> dataTable = curLog.DataTable;

            if (dataTable.Count > 0)
            {
                // The first row's depth, shifted by offset.X, is the lower bound: with depth 100
                // and offset 5, keys below 105 are dropped from the front.
                float minDepth = xConverter.GetValue(dataTable[0]);
                if (!Single.IsNaN(offset.X))
                {
                    minDepth += offset.X;
                }

                //remove all keys before the first depth of the data
                while (gl.Count > 0 && gl.Keys[0] < minDepth)
                {
                    gl.RemoveAt(0);
                }

                // Negative infinity empties the line, so the loop below re-adds every row.
                if (Single.IsNegativeInfinity(min))
                {
                    gl.Clear();
                }

                // NaN skips this trim; otherwise min is shifted back by offset.X into data depth,
                // and points from the provider's index onward are removed so the append loop
                // recomputes them.
                if (!Single.IsNaN(min))
                {
                    int minIndex = provider.GetDepthIndex(
                        dataTable,
                        Single.IsNaN(offset.X) ? min : min - offset.X);
                    while(gl.Count > minIndex)
                    {
                        gl.RemoveAt(minIndex);
                    }
                }


                if (valConverter.ValueType is CustomColumnDefinition)
                {
                    // Depth range of the whole table, before offset; custom points outside it are
                    // skipped.
                    float dminDepth = curLog.DataTable.Min(z => xConverter.GetValue(z));
                    float dmaxDepth = curLog.DataTable.Max(z => xConverter.GetValue(z));

                    IList<Fennoro.Log.Data.CustomDataSets.CustomColumnPoints> points = valConverter.ValueType.RetrieveCustomData(curLog as CustomDataLog);

                    if (points == null)
                    {
                        return;
                    }

                    if (gl.ParentGraph.Parent == null || !gl.ParentGraph.Parent.IsOverlayGraph)
                    {
                        gl.PointsVisible = true;
                    }
                    gl.Clear();
                    foreach(var point in points)
                    {
                        // The metric depth is chosen only when the depth unit's symbol equals the
                        // metric symbol.
                        float depth = xConverter.CurrentUnit.Symbol ==
                            FeetInches.MetricSymbol ? point.MetricDepth : point.EnglishDepth;
                        float val = point.Value;

                        if (depth > dmaxDepth || depth < dminDepth)
                        {
                            continue;
                        }

                        if (!Single.IsNaN(offset.X))
                        {
                            depth += offset.X;
                        }

                        if (!Single.IsNaN(offset.Y))
                        {
                            val += offset.Y;
                        }

                        // For example, a value of 100 becomes 2 on a log scale, and 0 becomes -2.
                        val = isLogScale ? val != 0 ? (float)Math.Log10(val) : -2 : val;
                        ((IDictionary<float, float>)gl).Add(depth, val);
                    }

                    // NaN endpoints at the data's min and max depths stretch the line over the
                    // same range as the table.
                    if (!gl.ContainsKey(dminDepth))
                    {
                        ((IDictionary<float, float>)gl).Add(dminDepth, Single.NaN);
                    }

                    if (!gl.ContainsKey(dmaxDepth))
                    {
                        ((IDictionary<float, float>)gl).Add(dmaxDepth, Single.NaN);
                    }
                }
                else
                {
                    // Starting at gl.Count keeps points already plotted, on the assumption that
                    // each key i came from row i; after a trim, this resumes at the first removed
                    // row.
                    for (int i = gl.Count; i < dataTable.Count; i++)
                    {
                        DataTableValue dtv = dataTable[i];

                        float depth = xConverter.GetValue(dtv);
                        float val = valConverter.GetValue(dtv);

                        if (!Single.IsNaN(offset.X))
                        {
                            depth += offset.X;
                        }

                        if (!Single.IsNaN(offset.Y))
                        {
                            val += offset.Y;
                        }

                        val = isLogScale ? val != 0 ? (float)Math.Log10(val) : -2 : val;
                        ((IDictionary<float, float>)gl).Add(depth, val);
                    }
                }
            }
            else
            {
                // An empty table leaves an empty line.
                gl.Clear();
            }
        }

        private IUnitConverter GetConverter(ColumnDefinition ct)
        {
            IUnitConverter converter;
            if (!unitConverters.TryGetValue(ct, out converter))
            {
                converter = ct.GetConverter();
                unitConverters.Add(ct, converter);
            }

            // The unit is reassigned on every fetch, so a cached converter follows unit changes in
            // unitManager.
            converter.CurrentUnit = unitManager.GetUnit(ct);
            return converter;
        }
    }
}
