/*
 * Narrows a graphed log to a data plot by hiding Graph with an IDataPlot version, and adds a graph
 * data type with a change event.
 */
using System;
using System.ComponentModel;
using LogStitcher.Logs;
using LogStitcher.Plotting;

namespace LogStitcher.Graphing
{
    public interface IDataGraphedLog : ILog, IGraphedLog, INotifyPropertyChanged, IDisposable
    {
        new IDataPlot Graph { get; }
        void AttachToGraph(IDataPlot Graph);
        GraphValueType GraphDataType { get; set; }
        event EventHandler GraphDataTypeChanged;
    }
}
