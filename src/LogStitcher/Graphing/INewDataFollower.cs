/*
 * Keeps a plot following incoming data. It decides whether an axis must follow for a value type,
 * widens axis ranges by value or by range, and raises UpdateNeeded.
 */
using System;
using LogStitcher.Logs;
using LogStitcher.Plotting;

namespace LogStitcher.Graphing
{
    public interface INewDataFollower
    {
        bool NewDataFollow { get; set; }
        int NewDataFollowRange { get; set; }
        int NewDataExpandIncrement { get; set; }
        int NewDataExpandMinRange { get; set; }
        event EventHandler UpdateNeeded;
        bool IsFollowNeeded(IPlotAxis Axis, IAxisRange Range, GraphValueType ValueType);
        bool ExpandRange(IPlotAxis Axis, float Value);
        void ExpandRange(IPlotAxis Axis, IAxisRange Range);
    }
}
