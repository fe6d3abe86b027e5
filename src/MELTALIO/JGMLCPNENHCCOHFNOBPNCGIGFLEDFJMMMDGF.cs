using System;

namespace MELTALIO
{
    /// <summary>
    /// A graph element that can be shown or hidden, with an event for the change.
    /// </summary>
    public interface JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF
    {
        bool Visible { get; set; }
        event EventHandler VisibleChanged;
    }
}
