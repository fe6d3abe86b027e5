/*
 * Specialises a graphed log to stacked line graphs by hiding Graph with an IStackedLineGraph
 * version, and adds per-axis freeze permissions with a reset.
 */
using System;
using System.ComponentModel;
using Fennoro.Components.Graphing;
using LogStitcher.Logs;

namespace LogStitcher.Graphing
{
    public interface IStackedGraphedLog : ILog, IGraphedLog, INotifyPropertyChanged, IDisposable
    {
        bool XAxesFreezeAllowed { get; set; }
        bool YAxesFreezeAllowed { get; set; }
        void AttachToGraph(IStackedLineGraph Graph);
        new IStackedLineGraph Graph { get; }
        void ResetAxesFreeze();
    }
}
