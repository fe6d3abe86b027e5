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

        /// <summary>
        /// Draws antialiased into the rectangle (the image print/export views draw the graph so).
        /// </summary>
        void Draw(Graphics g, RectangleF bounds);

        /// <summary>
        /// The font the graph's texts are measured and drawn with.
        /// </summary>
        Font Font { get; }

        /// <summary>
        /// The graph's margin in page units of g.
        /// </summary>
        float GetMarginPU(Graphics g);

        /// <summary>
        /// The smallest size the whole graph can be drawn in, in page units of g.
        /// </summary>
        SizeF GetMinSize(Graphics g);

        /// <summary>
        /// The graph's lines.
        /// </summary>
        Fennoro.Components.Graphing.GraphLines GraphLines { get; }
    }
}
