using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// A list of the dash styles (not Custom), each drawn as a sample line with the box's pen,
    /// whose colour and width follow the line being edited.
    /// </summary>
    public class DashStyleComboBox : ComboBox
    {
        private Pen pen = new Pen(Color.Black, 1f);

        public DashStyleComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            Items.Add(DashStyle.Solid);
            Items.Add(DashStyle.Dash);
            Items.Add(DashStyle.Dot);
            Items.Add(DashStyle.DashDot);
            Items.Add(DashStyle.DashDotDot);
            SelectedIndex = 0;
        }

        /// <summary>A copy of the sample pen.</summary>
        public Pen GetPen()
        {
            return (Pen)pen.Clone();
        }

        public void SetPen(Pen value)
        {
            pen = (Pen)value.Clone();
            Invalidate();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                using (Pen sample = (Pen)pen.Clone())
                {
                    sample.DashStyle = (DashStyle)Items[e.Index];
                    int y = e.Bounds.Top + e.Bounds.Height / 2;
                    e.Graphics.DrawLine(sample, e.Bounds.Left + 2, y, e.Bounds.Right - 2, y);
                }
            }
            e.DrawFocusRectangle();
        }
    }
}
