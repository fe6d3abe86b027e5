// The program's log, value type and plot under the readable names used here.
using ILog = DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;
using GraphValueType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
using IDataPlot = MELTALIO.IXYGraph;
using System;

namespace LogStitcher.Graphing
{
    /// <summary>
    /// Draws one value type of a log onto a plot; registered and looked up by that value type.
    /// </summary>
    public interface ISeismicDataGraph
    {
        GraphValueType ValueType { get; }
        void AttachToGraph(ILog Log, IDataPlot Graph);
        /// <summary>
        /// Redraws only what relates to the given depth instead of rebuilding the plot.
        /// </summary>
        void UpdateGraph(ILog Log, IDataPlot Graph, float Depth);
    }
}
