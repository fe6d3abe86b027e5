/*
 * Gives footer data two possible sources and declares the view contract for a screen that shows
 * one stacked line graph.
 */
namespace Fennoro.Apps.DisplayLog.UI {
    public enum
    FooterDataSource {
        NfoFile,
        Manual
    }
}

namespace Fennoro.Apps.DisplayLog.UI.MVPForms {
    using System;
    using Fennoro.Mvp;

    using WP = System.Windows.Media;
    using IScreenBasedView = IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD;
    using Fennoro.Components.Graphing;

    /// <summary>
    /// The view exposes its graph control, a visibility flag and an event for changes to that flag.
    /// It is IDisposable, so whoever creates it is expected to dispose it.
    /// </summary>
    public interface
    IStackedGraphView : IScreenBasedView, IDisposable {
        IStackedLineGraphControl
        Graph { get; }

        bool
        GraphIsVisible { get; set; }

        event EventHandler
        GraphIsVisibleChanged;
    }
}
