/*
 * Draws a vertical band, filled with a fixed colour, between two X data values and across the Y
 * axis's full range. Moving Left or Right raises ParametersChanged so listeners can redraw; the
 * constructor raises nothing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Fennoro.Components.Graphing;
using MELTALIO;

namespace IHEAJEGKOHMAGGEPIFIBLMEGADMIJKOOANJM
{
    /// <summary>
    /// A band over the whole height of a graph between two X values, filled with one colour: the
    /// stitch window's split marker.
    /// </summary>
    public class ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP : IGraphAnnotation
    {
        private float left;
        private float right;

        public ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP(float left, float right, Color color)
        {
            this.left = left;
            this.right = right;
            Color = color;
        }

        public Color Color { get; }

        public float Left
        {
            get { return left; }
            set { left = value; ParametersChanged?.Invoke(this, EventArgs.Empty); }
        }

        public float Right
        {
            get { return right; }
            set { right = value; ParametersChanged?.Invoke(this, EventArgs.Empty); }
        }

        public bool UseAltX => false;
        public bool UseAltY => false;
        public string Name { get; set; }
        public IGraphLine ForLine { get; set; }
        public event EventHandler ParametersChanged;

        public void Draw(Graphics graphics, Matrix transform, Axis xAxis, Axis yAxis)
        {
            // Corners are given in data units, from yAxis.Min to yAxis.Max, and the matrix maps
            // them to device space. With Left greater than Right, the same band is still filled.
            PointF[] band = { new PointF(left, yAxis.Min), new PointF(right, yAxis.Min), new PointF(right, yAxis.Max), new PointF(left, yAxis.Max) };
            transform.TransformPoints(band);
            // A new brush is made and disposed on each draw, which is why Dispose holds nothing to
            // release.
            using (Brush brush = new SolidBrush(Color))
            {
                graphics.FillPolygon(brush, band);
            }
        }

        public void Dispose()
        {
        }
    }
}
