/*
 * Draws one point of a graph as an outlined marker in a chosen colour, shape and size. Each setter
 * stores its value and raises ParametersChanged, so a listener can repaint after any change. Draw
 * maps the stored location through the graph's transform and builds a square of the marker size
 * centred on the result. It then outlines that square, or a triangle, diamond or ellipse inside
 * it, with a 2-unit pen.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Fennoro.Components.Graphing;
using ShapeType = Fennoro.Log.Graph.Rendering.Shapes.ShapeType;

namespace MELTALIO
{
    /// <summary>
    /// The SWL mark of a dissipation test: one point drawn as a marker in the colour and shape of
    /// the line it belongs to (IHLEJIB MNKGDPLC… sets it at twice the line's point size).
    /// </summary>
    public class CPFMOOIDCGMLCKPANOHKAMGPPPKGCLFCAKNO : IGraphAnnotation
    {
        private Color color = Color.Black;
        private ShapeType shape = ShapeType.Circle;
        /// <summary>
        /// Side of the marker's box in drawing units, not axis units, because it is applied after
        /// the transform.
        /// </summary>
        private float size = 8f;
        private PointF location;
        private bool useAltY;

        public bool UseAltX => false;

        /// <summary>
        /// Changing the Y axis choice also raises ParametersChanged, unlike the fixed UseAltX.
        /// </summary>
        public bool UseAltY
        {
            get { return useAltY; }
            set { useAltY = value; OnParametersChanged(); }
        }

        public string Name { get; set; }

        public IGraphLine ForLine { get; set; }

        public event EventHandler ParametersChanged;

        /// <summary>Sets the marker colour.</summary>
        public void JOABMPAJIEFLIJMLKODBLLFIKEFONMAECOAP(Color value)
        {
            color = value;
            OnParametersChanged();
        }

        /// <summary>Sets the marker shape.</summary>
        public void KOANELBLHJDDMHDFDLLMGJNOFBAJLNMEEOEH(ShapeType value)
        {
            shape = value;
            OnParametersChanged();
        }

        /// <summary>Sets the marker size in pixels.</summary>
        public void AHEAPGDHPKBCILIBDPIAJEJECIFMEJCJFPEH(float value)
        {
            size = value;
            OnParametersChanged();
        }

        /// <summary>Sets the marked point, in the graph's display units.</summary>
        public void KNPDNOEIEFNDDKGBHCLOBICKCLAMMHNBAAPL(PointF value)
        {
            location = value;
            OnParametersChanged();
        }

        public void Draw(Graphics graphics, Matrix transform, Axis xAxis, Axis yAxis)
        {
            PointF[] point = { location };
            // Only the centre is transformed, so the marker keeps its size when the graph is
            // zoomed.
            transform.TransformPoints(point);
            // With size 8 and a centre at (100, 50), the box spans 96..104 across and 46..54 down.
            float half = size / 2f;
            RectangleF box = new RectangleF(point[0].X - half, point[0].Y - half, size, size);
            using (Pen pen = new Pen(color, 2f))
            {
                switch (shape)
                {
                    case ShapeType.Square:
                        graphics.DrawRectangle(pen, box.X, box.Y, box.Width, box.Height);
                        break;
                    case ShapeType.Triangle:
                        // Apex at the top centre of the box, base along its bottom edge.
                        graphics.DrawPolygon(pen, new[] { new PointF(point[0].X, box.Top), new PointF(box.Right, box.Bottom), new PointF(box.Left, box.Bottom) });
                        break;
                    case ShapeType.Diamond:
                        // Corners at the midpoints of the box's four sides.
                        graphics.DrawPolygon(pen, new[] { new PointF(point[0].X, box.Top), new PointF(box.Right, point[0].Y), new PointF(point[0].X, box.Bottom), new PointF(box.Left, point[0].Y) });
                        break;
                    // Circle and any other shape value end here as an ellipse filling the box.
                    default:
                        graphics.DrawEllipse(pen, box);
                        break;
                }
            }
        }

        public void Dispose()
        {
        }

        private void OnParametersChanged()
        {
            ParametersChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
