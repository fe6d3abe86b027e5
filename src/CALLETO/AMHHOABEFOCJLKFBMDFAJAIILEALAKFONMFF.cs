using System;
using System.ComponentModel;

namespace CALLETO
{
    /// <summary>
    /// Tells whether the layout or a plot style of the watched log graph changed since the last
    /// reset, so the user can be offered to save them as defaults.
    /// </summary>
    public interface AMHHOABEFOCJLKFBMDFAJAIILEALAKFONMFF : INotifyPropertyChanged, IDisposable
    {
        Fennoro.Log.Graph.ILogStackedGraph LogGraph { get; set; }
        bool GraphSettingsHaveChanged { get; }
        void ResetGraphSettingsHaveChanged();
    }
}
