/*
 * A log that can attach to and detach from a plot host, redraw, and fill plot lines for its
 * allowed value types. It raises events when its graph changes and while it is being disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using LogStitcher.Logs;
using LogStitcher.Plotting;

namespace LogStitcher.Graphing
{
    public interface IGraphedLog : ILog, IDisposable, INotifyPropertyChanged
    {
        IPlotHost Graph { get; }
        event EventHandler GraphChanged;
        void AttachToGraph(IPlotHost Graph);
        void DetachFromGraph();
        void UpdateGraph();
        IEnumerable<GraphValueType> GetAllowedValueTypes();
        void PopulateGraphLine(IPlotLine Line, GraphValueType ValueType);
        void UpdateGraphLine(IPlotLine Line, GraphValueType ValueType);
        bool MipResponseGraph { get; set; }
        /// <summary>
        /// These follow and expand settings match the ones declared by INewDataFollower.
        /// </summary>
        bool NewDataFollow { get; set; }
        int NewDataFollowRange { get; set; }
        int NewDataExpandIncrement { get; set; }
        int NewDataExpandMinRange { get; set; }
        event EventHandler OnDisposing;
    }
}
