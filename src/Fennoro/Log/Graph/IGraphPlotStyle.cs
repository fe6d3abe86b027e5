/*
 * Declares the editable look of one kind of plotted value, in four groups: line, fill, point
 * markers and bars, each with its own visibility flag. Through INotifyPropertyChanged,
 * implementers report changes by property name. Each member has the same name and type as a
 * GraphLine style property.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using ShapeType = Fennoro.Log.Graph.Rendering.Shapes.ShapeType;

namespace Fennoro.Log.Graph
{
    /// <summary>
    /// How one value type is drawn: its line, fill, points and bars.
    /// </summary>
    public interface IGraphPlotStyle : INotifyPropertyChanged
    {
        bool LineVisible { get; set; }
        Color LineColor { get; set; }
        DashStyle LineStyle { get; set; }
        float LineWidth { get; set; }
        bool FillVisible { get; set; }
        Color FillColor { get; set; }
        byte FillAlpha { get; set; }
        float FillBaseline { get; set; }
        bool PointsVisible { get; set; }
        ShapeType PointsShape { get; set; }
        float PointsSize { get; set; }
        Color PointsLineColor { get; set; }
        Color PointsFillColor { get; set; }
        bool BarsVisible { get; set; }
        Color BarsColor { get; set; }
        byte BarsAlpha { get; set; }
        float BarsBaseline { get; set; }
        float BarsWidth { get; set; }
        /// <summary>
        /// A free string; GraphLine's bar drawing treats "Left" and "Right" specially and centres
        /// on anything else.
        /// </summary>
        string BarsAlignment { get; set; }
    }
}
