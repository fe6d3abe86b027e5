/*
 * Contract for one graph axis: range, title and unit text, colour, visibility, precision and
 * exponent, an optional custom label formatter, and measuring and drawing through System.Drawing.
 * Changes to the range, fore colour, visibility, precision, text and unit text are each announced
 * through their own event.
 */
using System;
using System.Drawing;
using MELTALIO;
using Fennoro.Log.Data;
using Fennoro.Components.Graphing;

namespace MELTALIO
{
    public interface IGraphAxis
    {
        event EventHandler RangeChanged;
        event EventHandler ForeColorChanged;
        event EventHandler VisibleChanged;
        event EventHandler PrecisionChanged;
        event EventHandler TextChanged;
        event EventHandler UnitTextChanged;
        float Min { get; set; }
        float Max { get; set; }
        /// <summary>
        /// Range has no setter, unlike Min and Max.
        /// </summary>
        float Range { get; }
        string Text { get; set; }
        bool Visible { get; set; }
        AxisType AxisType { get; }
        AxisDirection Direction { get; }
        AxisSide Side { get; }
        /// <summary>
        /// Returns the owning IGraphSurface and has no setter.
        /// </summary>
        MELTALIO.IGraphSurface Parent { get; }
        string UnitText { get; set; }
        Color ForeColor { get; set; }
        bool UsesAutoPrecision { get; set; }
        int Precision { get; set; }
        int Exponent { get; set; }
        bool ExponentIsAuto { get; set; }
        /// <summary>
        /// Lets an IAxisLabelFormatter supply label text in place of the axis's own formatting.
        /// </summary>
        MELTALIO.IAxisLabelFormatter CustomFormatter { get; set; }
        void AdjustForMinRange();
        /// <summary>
        /// Each measuring call takes a Graphics because GDI+ text measurement needs a drawing
        /// surface.
        /// </summary>
        float EstimateMaxLabelLength(System.Drawing.Graphics graphics);
        void Round();
        float GetMaxLabelLength(System.Drawing.Graphics graphics, float length);
        float GetDivLength(System.Drawing.Graphics graphics, float length);
        void Draw(System.Drawing.Graphics graphics, float x, float y, float length);
        /// <summary>
        /// Adds an explicit depth argument to the overload above.
        /// </summary>
        void Draw(System.Drawing.Graphics graphics, float x, float y, float length, float depth);
        float GetDepth(System.Drawing.Graphics graphics, float length);
        float GetDepth(System.Drawing.Graphics graphics);
        System.Drawing.SizeF GetMinSize(System.Drawing.Graphics graphics);
        System.Drawing.SizeF GetMinSize(System.Drawing.Graphics graphics, float length);
        void BuildTitle();
    }
}
