/*
 * Supplies one log's data to plots. It takes the log through InitLog, fills and updates lines,
 * sets axis limits, and exposes offset, scale, line style, descriptor and its allowed value types.
 */
using System.Collections.Generic;
using System.Drawing;
using LogStitcher.Logs;
using LogStitcher.Plotting;

namespace LogStitcher.Graphing
{
    public interface IGraphSource
    {
        void InitLog(ILog Log);
        ILog Log { get; }
        void SetAxisLimits(IPlotAxis Axis, AxisLimit Minimum, AxisLimit Maximum);
        void PopulateGraphLine(IPlotLine Line, GraphValueType ValueType);
        void UpdateGraphLine(IPlotLine Line, GraphValueType ValueType);
        void UpdateGraphLine(IPlotLine Line, GraphValueType ValueType, float Depth);
        PointF Offset { get; set; }
        ILineStyle LineStyle { get; }
        LogDescriptor Descriptor { get; }
        float Scale { get; set; }
        IEnumerable<GraphValueType> GetAllowedValueTypes();
    }
}
