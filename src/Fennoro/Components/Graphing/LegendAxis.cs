/*
 * Draws three kinds of axis that put something other than ticks into the space the Axis base class
 * sets aside for an axis. The first is a legend of each graph line's name with a sample of its
 * line, the second hands legend drawing to a caller-supplied delegate, and the third is a column
 * of text labels at evenly stepped positions. Each overrides GetDepth to report the room it needs
 * and Draw to paint into that room. Both legend kinds use a 12-point sans-serif font made in the
 * constructor, and take no room when vertical.
 */
using System;
using MELTALIO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace Fennoro.Components.Graphing
{
    #region Time Series Plot Axes

    public class LegendAxis : Axis
    {
        private Font TextFont;

        public LegendAxis(Graph parent, AxisType type, AxisSide side) 
            :base(parent, "", 0, 10, type, side)
        {
            TextFont = new Font(FontFamily.GenericSansSerif, 12);
        }

        ~LegendAxis()
        {
            TextFont.Dispose();
        }

        /// <summary>
        /// The room is one text row plus 8 pixels of padding above and below; a vertical legend
        /// reports zero width.
        /// </summary>
        public override float GetDepth(Graphics g)
        {
            if (Direction == AxisDirection.Horizontal)
                return g.MeasureString("W", TextFont).Height + 16;
            else
                return 0;
        }

        public override void Draw(Graphics g, float startAlong, float endAlong, float axisEdge, float titleOffset)
        {
            float lineHeight = g.MeasureString("W", TextFont).Height;
            int legendBoxWidth = 30;

            float pos = (Direction == AxisDirection.Horizontal) ? startAlong : axisEdge;

            
            if (AxisDirection.Horizontal == Direction)
            {
                // A secondary X axis lies along the chart top, so the legend is mirrored to sit
                // above axisEdge with the same 8-pixel gap.
                bool topOfChart = (Side == AxisSide.Secondary && AxisType == AxisType.XAxis);
                float nameY = topOfChart ? (axisEdge - lineHeight - 8) : (axisEdge + 8);
                // In both cases legY works out to nameY + lineHeight / 2, so the sample line runs
                // through the vertical middle of the swatch box.
                float legY = topOfChart ? (axisEdge - lineHeight / 2 - 8) : (axisEdge + lineHeight / 2 + 8);

                foreach (GraphLine gl in Parent.GraphLines)
                {
                    g.DrawString(gl.Name, TextFont, Brushes.Black, pos, nameY);
                    // Entries run left to right without wrapping: the name, a 2-pixel gap, a
                    // 30-pixel swatch, then 8 pixels before the next name.
                    pos += 2 + g.MeasureString(gl.Name, TextFont).Width;

                    using (Pen p = new Pen(gl.LineColor) { DashStyle = gl.LineStyle, Width = gl.LineWidth * 1.25f })
                    {
                        // Filling with the graph background makes the swatch look like the plot
                        // area. When LineVisible is false the box is left empty.
                        g.FillRectangle(new SolidBrush(Parent.GraphBackColor), pos, nameY, legendBoxWidth, lineHeight);
                        g.DrawRectangle(Pens.Black, pos, nameY, legendBoxWidth, lineHeight);
                        if (gl.LineVisible)
                            g.DrawLine(p, pos + 4, legY, pos + legendBoxWidth - 4, legY);
                    }

                    pos += legendBoxWidth + 8;
                }
            }
        }
    }

    public class CustomLegendAxis : Axis
    {
        private Font TextFont;
        private Action<Axis, Graphics, Font, float, float, float> _drawFunction;

        public CustomLegendAxis(Graph parent, AxisType type, AxisSide side, Action<Axis, Graphics, Font, float, float, float> drawFunction) 
            : base (parent, "", 0, 10, type, side)
        {
            _drawFunction = drawFunction;
            TextFont = new Font(FontFamily.GenericSansSerif, 12);
        }

        ~CustomLegendAxis()
        {
            TextFont.Dispose();
        }

        public override float GetDepth(Graphics g)
        {
            if (Direction == AxisDirection.Horizontal)
                return g.MeasureString("W", TextFont).Height + 16;
            else
                return 0;
        }

        /// <summary>
        /// All drawing is left to the delegate, which gets this axis, the font and the extents.
        /// With no delegate nothing is drawn, though GetDepth still reserves room.
        /// </summary>
        public override void Draw(Graphics g, float startAlong, float endAlong, float axisEdge, float titleOffset)
        {
            if (_drawFunction != null)
            {
                _drawFunction(this, g, TextFont, startAlong, endAlong, axisEdge);
            }
        }
    }

    public class ShearWaveAxis : Axis
    {
        private string[] _labels;

        public ShearWaveAxis(Graph parent, AxisType type, AxisSide side) 
            : base (parent, "", 0, 10, type, side)
        {
        }

        public string[] Labels
        {
            get { return _labels; }
            set { _labels = value; }
        }

        public override void Draw(Graphics g, float startAlong, float endAlong, float axisEdge, float titleOffset)
        {
            float lineHeight = g.MeasureString("W", Parent.Font).Height;

            using (Matrix transform = calcLabelTransform(startAlong, endAlong, axisEdge, lineHeight))
            {
                // This return sits inside the using block, so the matrix is still disposed when
                // there are no labels.
                if (Labels == null || Labels.Length == 0) return;

                // Range(-1, n) yields -1 to n-2, so label i gets the point (0.5 - i, 0.5 - i):
                // label 0 at 0.5 and label 2 at -1.5. Only the transformed Y is used.
                PointF[] pts = Enumerable.Range(-1, Labels.Length).Select(new Func<int, PointF>(x => { return new PointF(x * -1 - 0.5f, x * -1 - 0.5f); })).ToArray();
                transform.TransformPoints(pts);

                for (int i = 0; i < Labels.Length; i++)
                {
                    SizeF sf = g.MeasureString(Labels[i], Parent.Font);

                    // Primary-side labels end 2 pixels left of axisEdge and secondary ones start 2
                    // pixels right of it, each centred vertically on its point.
                    if (Side == AxisSide.Primary)
                        g.DrawString(Labels[i], Parent.Font, Brushes.Black, axisEdge - sf.Width - 2, pts[i].Y - sf.Height / 2, null);
                    else
                        g.DrawString(Labels[i], Parent.Font, Brushes.Black, axisEdge + 2, pts[i].Y - sf.Height / 2, null);
                }
            }
        }

        public override float GetDepth(Graphics g)
        {
            if (Labels == null || Labels.Count() == 0) return 0;

            // The depth is the larger of the base axis depth and the widest label plus 8 pixels.
            return Math.Max(base.GetDepth(g), Labels.Max(x => g.MeasureString(x, Parent.Font).Width) + 8);
        }
    }

    #endregion
}
