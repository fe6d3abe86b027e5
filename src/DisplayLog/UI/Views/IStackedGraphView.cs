using System;
using Fennoro.Components.Graphing;

namespace DisplayLog.UI.Views
{
    /// <summary>
    /// A view that shows one stacked line graph, hidden while there is nothing to draw. The graph
    /// presenters' views (single log, overlay, cross-section) are stacked graph views.
    /// </summary>
    public interface IStackedGraphView : IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD, IDisposable
    {
        IStackedLineGraphControl Graph { get; }

        bool GraphIsVisible { get; set; }

        event EventHandler GraphIsVisibleChanged;
    }
}
