using System;
using IGroupView = IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD;

namespace Fennoro.Apps.DisplayLog.Groups {
    /// <summary>
    /// The view of the pre/post response group: it shows the pre and the post response-test
    /// panels side by side.
    /// </summary>
    public interface IPrePostGroupView : IGroupView, IDisposable {
        /// <summary>
        /// Takes the two panels' views; may be called only once.
        /// </summary>
        void SetLogViews(IGroupView preView, IGroupView postView);
    }
}
