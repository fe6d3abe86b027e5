/*
 * Extends IGraphSource for stacked line graphs, and adds axis freezing, new-data following and
 * value type compatibility checks. Its core steps arrive as delegates through Initialize: setup,
 * picking the main Y value type for an axis, attaching to a graph, and updating at a depth.
 */
using System;
using Fennoro.Components.Graphing;
using LogStitcher.Logs;
using LogStitcher.Plotting;

namespace LogStitcher.Graphing
{
    public interface IStackedGraphSource : IGraphSource
    {
        /// <summary>
        /// getYMainValueType receives a YAxisInfo carrying the axis index and whether that axis is
        /// the main one, and returns the value type to use for it.
        /// </summary>
        void Initialize(Action initializeCore, Func<YAxisInfo, GraphValueType> getYMainValueType, Action<IStackedLineGraph> attachToGraphCore, Action<float> updateGraphCore);
        IStackedLineGraph Graph { get; }
        event EventHandler GraphChanged;
        void AttachToGraph(IStackedLineGraph Graph);
        void DetachFromGraph();
        bool XAxesFreezeAllowed { get; set; }
        bool YAxesFreezeAllowed { get; set; }
        void ResetAxesFreeze();
        bool MipResponseGraph { get; set; }
        bool NewDataFollow { get; set; }
        int NewDataFollowRange { get; set; }
        int NewDataExpandIncrement { get; set; }
        int NewDataExpandMinRange { get; set; }
        void ApplyNewDataFollow(IPlotAxis Axis);
        bool HasGraphData();
        void UpdateGraph();
        bool IsValueTypeCompatible(GraphValueType First, GraphValueType Second);
        void SetAxisValueType(IPlotAxis Axis, GraphValueType ValueType);
    }
}
