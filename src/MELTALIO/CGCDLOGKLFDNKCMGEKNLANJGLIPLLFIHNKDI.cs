using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Fennoro.Components.Graphing;

namespace MELTALIO
{
    /// <summary>
    /// A selection box dragged over a graph: fixed at the press point, stretched to the current
    /// point, in graph (axis) coordinates.
    /// </summary>
    public class CGCDLOGKLFDNKCMGEKNLANJGLIPLLFIHNKDI : IGraphAnnotation
    {
        private PointF start;
        private PointF end;

        public bool UseAltX => false;
        public bool UseAltY => false;
        public string Name { get; set; }
        public IGraphLine ForLine { get; set; }
        public event EventHandler ParametersChanged;

        /// <summary>
        /// Sets the corner where the drag started.
        /// </summary>
        public void OKKPMCKGENEOOFEPBAFFKEBHCPCKJEDPIHOJ(PointF point)
        {
            start = point;
            ParametersChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Sets the corner under the pointer.
        /// </summary>
        public void GFLDIPLNHOIIBMALHIKLMECDBHJEIGAPHIBK(PointF point)
        {
            end = point;
            ParametersChanged?.Invoke(this, EventArgs.Empty);
        }

        public PointF GGIAGOAFBEBBNBHLIOPKPLBHAHJFEPKPNFBC() => start;

        public PointF PBNCKGDIBGPHJKBGDHDBLABCDEEBGCJFCHIG() => end;

        public void Draw(Graphics graphics, Matrix transform, Axis xAxis, Axis yAxis)
        {
            PointF[] corners = { start, end };
            transform.TransformPoints(corners);
            RectangleF box = RectangleF.FromLTRB(Math.Min(corners[0].X, corners[1].X), Math.Min(corners[0].Y, corners[1].Y),
                Math.Max(corners[0].X, corners[1].X), Math.Max(corners[0].Y, corners[1].Y));
            using (Pen pen = new Pen(Color.Gray, 0f) { DashStyle = DashStyle.Dot })
            {
                graphics.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
            }
        }

        public void Dispose()
        {
        }
    }
}
