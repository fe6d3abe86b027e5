/*
 * Disposable form that can be shown and can add a log to its multi-log view. It also exposes an
 * NHEONOGOAIGHIKELBIMBOMAIOKFFNGEKGMOI doc with a change event.
 */
using Fennoro.Apps.DisplayLog.Log;

namespace GARRARIX
{
    using System;

    public interface BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH : IDisposable
    {
        void AddToMultiLogView(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ log);

        NHEONOGOAIGHIKELBIMBOMAIOKFFNGEKGMOI Doc { get; }

        event EventHandler DocChanged;

        void Show();
    }
}
