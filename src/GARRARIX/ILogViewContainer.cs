/*
 * Disposable AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD that holds two more of that type, a graphical
 * view and a textual view, both given at InitViews.
 */
using Fennoro.Apps.DisplayLog.Log;

namespace GARRARIX
{
    using System;
    using IXDAREN;

    public interface ILogViewContainer : AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD, IDisposable
    {
        void InitViews(AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD graphicalView, AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD textualView);
    }
}
