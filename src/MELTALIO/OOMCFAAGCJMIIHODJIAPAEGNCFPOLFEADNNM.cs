using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Fennoro.Components.Graphing;

namespace MELTALIO
{
    /// <summary>
    /// A peak mark: a line between two points in graph units (for a MIP response test, from the
    /// baseline up to the peak at the peak's X).
    /// </summary>
    public class OOMCFAAGCJMIIHODJIAPAEGNCFPOLFEADNNM : IGraphAnnotation
    {
        private PointF start;
        private PointF end;

        /// <summary>Sets the first end of the line.</summary>
        public void OKKPMCKGENEOOFEPBAFFKEBHCPCKJEDPIHOJ(PointF point)
        {
            start = point;
            ParametersChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Sets the second end of the line.</summary>
        public void GFLDIPLNHOIIBMALHIKLMECDBHJEIGAPHIBK(PointF point)
        {
            end = point;
            ParametersChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool UseAltX => false;
        public bool UseAltY => false;
        public string Name { get; set; }
        public IGraphLine ForLine { get; set; }
        public event EventHandler ParametersChanged;

        public void Draw(Graphics graphics, Matrix transform, Axis xAxis, Axis yAxis)
        {
            PointF[] line = { start, end };
            transform.TransformPoints(line);
            using (Pen pen = new Pen(Color.Red, 0f))
            {
                graphics.DrawLine(pen, line[0], line[1]);
            }
        }

        public void Dispose()
        {
        }
    }
}
