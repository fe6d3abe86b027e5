/*
 * Settings tied to a stacked log graph, with a changed flag that callers must reset themselves.
 */
using System;
using System.ComponentModel;
using Fennoro.Log.Graph;

namespace LogStitcher.Graphing
{
    public interface IGraphSettings : INotifyPropertyChanged, IDisposable
    {
        ILogStackedGraph LogGraph { get; set; }
        bool GraphSettingsHaveChanged { get; }
        void ResetGraphSettingsHaveChanged();
    }
}
