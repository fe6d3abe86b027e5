/*
 * Repeats only IGraphLinePopulator's fullest update overload, with both depth and point.
 */
using System.Drawing;
using LogStitcher.Logs;
using LogStitcher.Plotting;

namespace LogStitcher.Graphing
{
    public interface IGraphLineUpdater
    {
        void UpdateGraphLine(IPlotLine Line, ILog Log, GraphValueType ValueType, float Depth, PointF PointF);
    }
}
