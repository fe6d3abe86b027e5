using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Fennoro.Components.Graphing;

namespace MELTALIO
{
    /// <summary>
    /// A baseline: a line across the whole X range of a graph at one Y value (the user baseline of
    /// a MIP response test, in display units).
    /// </summary>
    public class NDKLKAJKELLHLAJOEFBLGEGJGNIDHPILOAGA : IGraphAnnotation
    {
        private float y;

        public float Y
        {
            get { return y; }
            set { y = value; ParametersChanged?.Invoke(this, EventArgs.Empty); }
        }

        public bool UseAltX => false;
        public bool UseAltY => false;
        public string Name { get; set; }
        public IGraphLine ForLine { get; set; }
        public event EventHandler ParametersChanged;

        public void Draw(Graphics graphics, Matrix transform, Axis xAxis, Axis yAxis)
        {
            PointF[] line = { new PointF(xAxis.Min, y), new PointF(xAxis.Max, y) };
            transform.TransformPoints(line);
            using (Pen pen = new Pen(Color.Blue, 0f) { DashStyle = DashStyle.Dash })
            {
                graphics.DrawLine(pen, line[0], line[1]);
            }
        }

        public void Dispose()
        {
        }
    }
}
