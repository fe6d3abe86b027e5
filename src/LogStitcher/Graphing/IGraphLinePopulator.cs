/*
 * Fills or refreshes a plot line from a log for one value type. Overloads add an optional point
 * offset and, for updates, a depth.
 */
using System.Drawing;
using LogStitcher.Logs;
using LogStitcher.Plotting;

namespace LogStitcher.Graphing
{
    public interface IGraphLinePopulator
    {
        void PopulateGraphLine(IPlotLine Line, ILog Log, GraphValueType ValueType);
        void PopulateGraphLine(IPlotLine Line, ILog Log, GraphValueType ValueType, PointF PointF);
        void UpdateGraphLine(IPlotLine Line, ILog Log, GraphValueType ValueType);
        void UpdateGraphLine(IPlotLine Line, ILog Log, GraphValueType ValueType, PointF PointF);
        /// <summary>
        /// Only the update methods have depth overloads.
        /// </summary>
        void UpdateGraphLine(IPlotLine Line, ILog Log, GraphValueType ValueType, float Depth);
        void UpdateGraphLine(IPlotLine Line, ILog Log, GraphValueType ValueType, float Depth, PointF PointF);
    }
}
