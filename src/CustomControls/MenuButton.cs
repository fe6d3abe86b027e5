using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// A button that drops its context menu below itself when clicked, marked by an arrow; without
    /// a menu it is a plain button.
    /// </summary>
    public class MenuButton : Button
    {
        private const int ArrowWidth = 12;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ContextMenuStrip != null)
                ContextMenuStrip.Show(this, new Point(0, Height));
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            return ContextMenuStrip != null ? new Size(size.Width + ArrowWidth, size.Height) : size;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ContextMenuStrip == null)
                return;
            int x = Width - ArrowWidth;
            int y = Height / 2 - 2;
            Point[] arrow = { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) };
            using (Brush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
                e.Graphics.FillPolygon(brush, arrow);
        }
    }
}
