/*
 * Bundles the log, stacked-graph, data-source, static pressure overlay and disposal contracts into
 * one compendium type, and adds a dissipation log graph and a way to redraw static pressure nodes
 * onto a plot line.
 */
using System;
using System.ComponentModel;
using Fennoro.Components.Graphing;
using Fennoro.Log.Graph;
using LogStitcher.Graphing;
using LogStitcher.Logs;
using LogStitcher.Plotting;

namespace LogStitcher.Compendium
{
    public interface IStrippedDataCompendium :
        ILog, ILogStackedGraph, IDataCompendium, ILogDataSource, IStackedGraphedLog, INotifyPropertyChanged, IStaticPressureOverlay, IGraphedLog, IDisposable
    {
        IDissipationLogGraph DissipationLogGraph { get; }
        void UpdateStaticPressureNodesOverlay(IDataPlot Graph, GraphValueType XValueType, GraphValueType YValueType, IPlotLine Line);
    }
}
