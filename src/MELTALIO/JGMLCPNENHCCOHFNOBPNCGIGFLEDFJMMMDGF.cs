using System;

namespace MELTALIO
{
    /// <summary>
    /// A graph control as the window and command layers see it: shown or hidden, X axis
    /// orientation and mouse mode, each with its change event.
    /// </summary>
    public interface JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF
    {
        bool Visible { get; set; }
        event EventHandler VisibleChanged;
        bool XAxisVertical { get; set; }
        event EventHandler OrientationChanged;
        Fennoro.Components.Graphing.GraphMouseMode MouseMode { get; set; }
        event EventHandler MouseModeChanged;
        void AutoScale();
    }
}
