using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DRARENEX;
using Fennoro.Log.Data;
using MELTALIO;

namespace CALLETO
{
    /// <summary>
    /// Brings a graph line up to date with a log (ported from its readable twin
    /// Fennoro.Log.Display.Artist.CurveUpdater). X is the log's index column (depth or time), Y the
    /// value type, both in the units currently chosen; an offset moves the points, a log-scale
    /// graph gets log10 values (0 plotted at -2). The log's secondary logs are searched for the
    /// columns the value type needs. Rows already plotted are kept: a NaN min appends the new
    /// rows only, a number drops and replots the points from that depth on, negative infinity
    /// replots everything.
    /// </summary>
    public class HPDDGJAJEGODDCFEHPNBEBOLPOPFGFPBFGAJ : DOOKMOBBAPBOKPNFJDCEIKFGMMOIBLNDOJKJ
    {
        private readonly EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH unitManager;
        private readonly DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columnManager;
        private readonly BFEJACNGGPGGNJLBBBMBIHNGKDNLBHKFNNLE indexFinder;
        private readonly Dictionary<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> unitConverters = new Dictionary<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ>();

        public HPDDGJAJEGODDCFEHPNBEBOLPOPFGFPBFGAJ(EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH unitManager, DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columnManager, BFEJACNGGPGGNJLBBBMBIHNGKDNLBHKFNNLE indexFinder)
        {
            if (unitManager == null || columnManager == null || indexFinder == null)
                throw new ArgumentNullException();
            this.unitManager = unitManager;
            this.columnManager = columnManager;
            this.indexFinder = indexFinder;
        }

        public void UpdateGraphLine(IGraphLine line, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, float min, PointF offset)
        {
            KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG curLog = log;
            // The first log of the secondary chain holding every column the value type needs;
            // failing that, the last log of the chain.
            while (valueType.RequiredColumns.Any(column => !curLog.LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA().ContainsKey(column)) && curLog.SecondaryLog != null)
                curLog = curLog.SecondaryLog;

            HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ xConverter = GetConverter(columnManager.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[curLog.LogTypeGeneral.NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC()]);
            HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ valConverter = GetConverter(valueType);

            IXYGraph graph = line.ParentGraph;
            // A cross-section stack decides the log scale of its panels.
            if (graph.Parent != null && graph.Parent.IsCrossSectGraph)
                graph.Logarithmic = graph.Parent.Logarithmic;
            bool isLogScale = graph.Logarithmic;

            line.LogName = curLog.Name;
            graph.ElevationMode = graph.Parent != null && graph.Parent.ElevationMode;
            line.InfText = curLog.InfText;
            line.FilePath = curLog.FilePath;

            // Shear-wave velocities come from the arrival picks, not from rows; the line is rebuilt
            // in full with no offset or log scale.
            FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ column = valueType as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ;
            DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.HMEKNBIDJPJLIJFFCMOCPFLMKCMLJJBAHNCM shearWaveLog = curLog as DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.HMEKNBIDJPJLIJFFCMOCPFLMKCMLJJBAHNCM;
            if (column != null && column.RootColumn == ColumnType.ShearWave && shearWaveLog != null)
            {
                ColumnTypeRel relation;
                DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.GetRoot(column.ColumnType, out relation);
                line.Clear();
                foreach (float[] velocity in shearWaveLog.GetShearWaveVelocities(relation, 0))
                    line.Add(velocity[0], velocity[1]);
                return;
            }

            IList<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL> dataTable = curLog.DataTable;
            if (dataTable.Count <= 0)
            {
                line.Clear();
                return;
            }

            float minDepth = LogCore.LogValueHelper.GetValue(xConverter, dataTable[0]);
            if (!float.IsNaN(offset.X))
                minDepth += offset.X;
            // Points before the first row's depth are dropped.
            while (line.Count > 0 && line.Keys[0] < minDepth)
                line.RemoveAt(0);
            if (float.IsNegativeInfinity(min))
                line.Clear();
            // The cut is looked up in raw depths, so the offset is taken off first.
            if (!float.IsNaN(min) && !float.IsNegativeInfinity(min))
            {
                int minIndex = indexFinder.GDMBGHNBHEIPLLNLOKIJFDAOHHPLANJLJHDJ(dataTable, float.IsNaN(offset.X) ? min : min - offset.X);
                if (minIndex < 0)
                    minIndex = dataTable.Count;
                while (line.Count > minIndex)
                    line.RemoveAt(minIndex);
            }
            // Each plotted point matches the row at its index, so only rows not plotted yet are
            // added.
            for (int i = line.Count; i < dataTable.Count; i++)
            {
                float depth = LogCore.LogValueHelper.GetValue(xConverter, dataTable[i]);
                float val = LogCore.LogValueHelper.GetValue(valConverter, dataTable[i]);
                if (!float.IsNaN(offset.X))
                    depth += offset.X;
                if (!float.IsNaN(offset.Y))
                    val += offset.Y;
                val = isLogScale ? val != 0 ? (float)Math.Log10(val) : -2 : val;
                line.Add(depth, val);
            }
        }

        private HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ GetConverter(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
        {
            HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter;
            // Converters are kept per value type; the unit is set on every call so a unit change
            // shows at once.
            if (!unitConverters.TryGetValue(valueType, out converter))
            {
                converter = valueType.GetConverter();
                unitConverters.Add(valueType, converter);
            }
            converter.CurrentUnit = unitManager.GetUnit(valueType);
            return converter;
        }
    }
}
