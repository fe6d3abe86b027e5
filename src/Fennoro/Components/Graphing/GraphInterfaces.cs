using System;
using System.Drawing;
using MELTALIO;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// Something drawn into any Graphics, for screen, print or export.
    /// </summary>
    public interface IGraph
    {
        void Draw(Graphics g, RectangleF bounds, bool forPrinting);
    }

    /// <summary>
    /// A graph whose axes and lines an axis may consult.
    /// </summary>
    public interface IAxisUser
    {
        IGraphAxis XAxis { get; }
        IGraphAxis AltXAxis { get; }
        IGraphLineCollection GraphLines { get; }
    }

    /// <summary>
    /// An owner of a line collection.
    /// </summary>
    public interface IGraphLinesUser
    {
        GraphLines GraphLines { get; }
    }

    /// <summary>
    /// The grid settings a graph shares with the graphs stacked in it.
    /// </summary>
    public interface IGridHost
    {
        Color GridColor { get; set; }
        bool GridVisible { get; set; }
        float GridXSpacing { get; set; }
        float GridYSpacing { get; set; }
        event EventHandler GridColorChanged;
        event EventHandler GridVisibleChanged;
        event EventHandler GridXSpacingChanged;
        event EventHandler GridYSpacingChanged;
    }

    /// <summary>
    /// Something whose X axis may run vertically.
    /// </summary>
    public interface IOrienteable
    {
        bool XAxisVertical { get; set; }
        event EventHandler OrientationChanged;
    }

    /// <summary>
    /// A part that belongs to a graph (an axis); the parent chain ends at the graph.
    /// </summary>
    public interface GraphChild
    {
    }

    public interface IGraphChild
    {
        GraphChild Parent { get; }
    }
}
