using System;
using System.Drawing;

namespace IXDAREN
{
    /// <summary>
    /// A view control that reports the smallest size it can lay out in. Hosts place it through
    /// Location, Size and Visible (it is a Control).
    /// </summary>
    public interface AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD
    {
        Size DesiredMinSize { get; }

        event EventHandler DesiredMinSizeChanged;

        bool Visible { get; set; }

        Point Location { get; set; }

        Size Size { get; set; }
    }
}
