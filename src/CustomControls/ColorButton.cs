/*
 * Button that paints its current colour as a framed swatch and lets the user pick another colour
 * through the standard ColorDialog. Both the click path and direct calls go through SetColor, the
 * one place that repaints and raises ColorChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// A button showing a colour; a click opens the colour dialog. ColorChanged is raised when the
    /// colour changes, whether picked or set.
    /// </summary>
    public class ColorButton : Button
    {
        /// <summary>
        /// Starts black, so a first SetColor(Color.Black) changes nothing and raises no event.
        /// </summary>
        private Color color = Color.Black;

        public event EventHandler<ColorEventArgs> ColorChanged;

        public Color GetColor()
        {
            return color;
        }

        public void SetColor(Color value)
        {
            // A colour equal to the current one neither repaints nor raises ColorChanged.
            if (value == color)
                return;
            color = value;
            Invalidate();
            if (ColorChanged != null)
                ColorChanged(this, new ColorEventArgs(value));
        }

        protected override void OnClick(EventArgs e)
        {
            // The base call raises Click first, so Click handlers run before the dialog opens.
            base.OnClick(e);
            using (ColorDialog dialog = new ColorDialog { Color = color, FullOpen = true })
            {
                // The containing form owns the dialog, and cancelling leaves the colour as it was.
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    SetColor(dialog.Color);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The swatch is inset 4 pixels on each side. A 40 by 24 client area gives a 32 by 16
            // swatch, while a side of 8 pixels or less leaves nothing to paint.
            Rectangle swatch = Rectangle.Inflate(ClientRectangle, -4, -4);
            if (swatch.Width <= 0 || swatch.Height <= 0)
                return;
            // A disabled button shows the system control colour instead of its own.
            using (Brush brush = new SolidBrush(Enabled ? color : SystemColors.Control))
                e.Graphics.FillRectangle(brush, swatch);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, swatch);
        }
    }
}
