using System;
using System.Drawing;

namespace MELTALIO
{
    /// <summary>
    /// A graph control as printing and attachments see it: run on its thread, repaint, draw.
    /// </summary>
    public interface CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK
    {
        object Invoke(Delegate method);
        void Invalidate();
        void Draw(Graphics g, RectangleF bounds, bool forPrinting);
    }
}
