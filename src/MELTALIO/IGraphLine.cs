/*
 * Contract for one plotted series: a float-to-float dictionary of X/Y points, plus ordering,
 * visibility and styling for the line, fill, point markers and bars. Most style settings have a
 * matching Changed event, so a graph can redraw when a single value changes. Range queries (MinX,
 * MaxX, XRange, FindRange, GetYRange) and index access (Keys, Values, GetPoint, RemoveAt,
 * IndexOfKey) sit alongside the dictionary members. Being IComparable gives lists of lines a way
 * to order them.
 */
using System;
using System.Collections.Generic;
using MELTALIO;
using Fennoro.Components.Graphing;
using System.Drawing.Drawing2D;
using System.Drawing;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;

namespace MELTALIO
{
    /// <summary>
    /// As an IDictionary&lt;float, float&gt;, each X key maps to exactly one Y, so two points
    /// cannot share an X value.
    /// </summary>
    public interface IGraphLine : IEnumerable<KeyValuePair<float, float>>, ICollection<KeyValuePair<float, float>>, IDictionary<float, float>, DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.MBNEEBNLBBGNGBCIBLLBFOFGDJJJKMOIJCHP, IComparable, System.Collections.IEnumerable
    {
        /// <summary>
        /// Has no change event, unlike Order and most settings below.
        /// </summary>
        bool HiddenFromPropertiesList { get; set; }
        int Order { get; set; }
        event EventHandler OrderChanged;
        bool Visible { get; set; }
        event EventHandler VisibleChanged;
        System.Drawing.Color LineColor { get; set; }
        event EventHandler LineColorChanged;
        bool LineVisible { get; set; }
        event EventHandler LineVisibleChanged;
        /// <summary>
        /// SquareLines has no change event, unlike the neighbouring line settings.
        /// </summary>
        bool SquareLines { get; set; }
        System.Drawing.Drawing2D.DashStyle LineStyle { get; set; }
        event EventHandler LineStyleChanged;
        float LineWidth { get; set; }
        event EventHandler LineWidthChanged;
        /// <summary>
        /// FillAlpha is a byte, so its range is 0 to 255; BarsAlpha below uses the same type.
        /// </summary>
        byte FillAlpha { get; set; }
        event EventHandler FillAlphaChanged;
        System.Drawing.Color FillColor { get; set; }
        event EventHandler FillColorChanged;
        bool FillVisible { get; set; }
        event EventHandler FillVisibleChanged;
        float FillBaseline { get; set; }
        event EventHandler FillBaselineChanged;
        System.Drawing.Color PointsLineColor { get; set; }
        event EventHandler PointsLineColorChanged;
        System.Drawing.Color PointsFillColor { get; set; }
        event EventHandler PointsFillColorChanged;
        bool PointsVisible { get; set; }
        event EventHandler PointsVisibleChanged;
        byte BarsAlpha { get; set; }
        event EventHandler BarsAlphaChanged;
        System.Drawing.Color BarsColor { get; set; }
        event EventHandler BarsColorChanged;
        bool BarsVisible { get; set; }
        event EventHandler BarsVisibleChanged;
        float BarsBaseline { get; set; }
        event EventHandler BarsBaselineChanged;
        /// <summary>
        /// Bar alignment is typed as a string rather than an enum.
        /// </summary>
        string BarsAlignment { get; set; }
        event EventHandler BarsAlignmentChanged;
        float BarsWidth { get; set; }
        event EventHandler BarsWidthChanged;
        Fennoro.Log.Graph.Rendering.Shapes.ShapeType PointsShape { get; set; }
        float PointsSize { get; set; }
        event EventHandler PointsShapeChanged;
        event EventHandler PointsSizeChanged;
        /// <summary>
        /// IsCustom and Tag carry no change events; Tag is an untyped object slot.
        /// </summary>
        bool IsCustom { get; set; }
        object Tag { get; set; }
        string Name { get; set; }
        event EventHandler NameChanged;
        /// <summary>
        /// These flags share their naming with the AltXAxis and AltYAxis members of the graph
        /// contracts.
        /// </summary>
        bool UseAltX { get; set; }
        event EventHandler UseAltXChanged;
        bool UseAltY { get; set; }
        event EventHandler UseAltYChanged;
        /// <summary>
        /// Read-only, so a line cannot be moved to another graph through this property.
        /// </summary>
        IXYGraph ParentGraph { get; }
        string LogName { get; set; }
        string InfText { get; set; }
        string FilePath { get; set; }
        /// <summary>
        /// Read-only bounds; XRange and YRange return PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA values
        /// for the two axes.
        /// </summary>
        float MaxX { get; }
        float MinX { get; }
        float MaxY { get; }
        float MinY { get; }
        PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA XRange { get; }
        PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA YRange { get; }
        System.Drawing.PointF MedianPoint { get; }
        /// <summary>
        /// Returns, through out parameters, a start and end index for the span between min and max,
        /// which fits with index-based GetPoint, Keys and Values.
        /// </summary>
        void FindRange(float min, float max, out int startIndex, out int endIndex);
        System.Drawing.PointF GetPoint(int index);
        void DrawLegendSample(System.Drawing.Graphics graphics, System.Drawing.RectangleF bounds);
        void SetDefaultColor(int index);
        /// <summary>
        /// Takes an X range and returns a Y range of the same type.
        /// </summary>
        PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA GetYRange(PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA xRange);
        /// <summary>
        /// Declared as IList&lt;float&gt;, these hide the ICollection&lt;float&gt; Keys and Values
        /// inherited from IDictionary, so callers get indexed access.
        /// </summary>
        IList<float> Keys { get; }
        IList<float> Values { get; }
        /// <summary>
        /// RemoveAt and IndexOfKey work by position, alongside the key-based Remove from the
        /// dictionary contract.
        /// </summary>
        void RemoveAt(int index);
        int IndexOfKey(float key);
        /// <summary>
        /// Elevation and ElevationMode are read-only here, while IGraphSurface has a settable
        /// ElevationMode with an ElevationModeChanged event.
        /// </summary>
        float Elevation { get; }
        bool ElevationMode { get; }

    }
}
