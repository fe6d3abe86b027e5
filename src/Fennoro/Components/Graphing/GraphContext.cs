using System;
using System.Drawing;
using MELTALIO;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// What lies under a point of a graph control: its kind, the object hit (a line, an axis, a
    /// graph), the data values at the point on the primary and alternate axes, and for axis
    /// labels and still images the label or pixel value.
    /// </summary>
    public class GraphContext : IGraphContext
    {
        public Point Location;
        public GraphContextType ContextType;
        public object ContextObject;
        public object Value;
        public PointF PriPoint;
        public PointF AltPoint;

        public GraphContext()
        {
            ContextType = GraphContextType.Invalid;
        }

        public GraphContext(Point location) : this()
        {
            Location = location;
        }

        /// <summary>
        /// The data point found nearest to the location (for a line hit).
        /// </summary>
        public PointF NearestPoint
        {
            get { return Value is PointF ? (PointF)Value : PointF.Empty; }
            set { Value = value; }
        }

        /// <summary>
        /// Where a tool tip for this context is placed.
        /// </summary>
        public Point ToolTipLocation
        {
            get { return Location; }
        }

        public Axis Axis
        {
            get { return ContextObject as Axis; }
        }

        public Point GetLocation()
        {
            return Location;
        }

        public object GetTarget()
        {
            return ContextObject;
        }

        public PointF GetPrimaryValue()
        {
            return PriPoint;
        }

        public PointF GetAlternateValue()
        {
            return AltPoint;
        }

        public GraphLine GetLine()
        {
            return ContextObject as GraphLine;
        }

        /// <summary>The kind of thing hit, the line hit and the data values at the point, under the names the views call.</summary>
        public GraphContextType Type
        {
            get { return ContextType; }
        }

        public GraphLine FMAPCEEAEMFINHENBOEMDIGHPNJJILHMENLO()
        {
            return GetLine();
        }

        public PointF DLCNGLEGNBJHHELOFMEEKLJNCJFIMAFDAHLN()
        {
            return PriPoint;
        }

        public PointF MNLEBFADDNIDBGMJPFCDIPEPKBCELKEAHKBH() { return PriPoint; }

        public GraphLine BDLJPKONIHEMGKKIHIHHKAKPHCMIANDHHPCP() { return GetLine(); }

        public SingleLineGraph MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD() { return GetGraph(); }

        public GraphLine GetSeries()
        {
            return GetLine();
        }

        /// <summary>
        /// The single graph the context lies in: the graph itself, the owner of the line hit, or
        /// the graph of the axis hit; null for the shared axes and the space around the graphs.
        /// </summary>
        public SingleLineGraph GetGraph()
        {
            if (ContextObject is SingleLineGraph) return (SingleLineGraph)ContextObject;
            if (ContextObject is GraphLine) return ((GraphLine)ContextObject).GetOwner();
            if (ContextObject is Axis) return ((Axis)ContextObject).Parent as SingleLineGraph;
            return null;
        }

        /// <summary>
        /// The control that answered the hit test when no single graph was hit.
        /// </summary>
        public Graph GetSourceGraph()
        {
            if (ContextObject is Graph) return (Graph)ContextObject;
            if (ContextObject is Axis) return ((Axis)ContextObject).Parent;
            return GetGraph();
        }

        GraphContextType IGraphContext.Type
        {
            get { return ContextType; }
        }

        object IGraphContext.GetTag()
        {
            return Value;
        }

        IGraphAxis IGraphContext.Axis
        {
            get { return Axis; }
        }

        IGraphLine IGraphContext.GetLine()
        {
            return GetLine();
        }

        IGraphControl IGraphContext.GetGraph()
        {
            return GetGraph();
        }

        IGraphControl IGraphContext.GetSourceGraph()
        {
            return GetSourceGraph() as IGraphControl;
        }

        IStackedLineGraphControl IGraphContext.GetStackedGraphControl()
        {
            Graph g = GetSourceGraph();
            return (g as IStackedLineGraphControl) ?? (g != null ? g.Parent as IStackedLineGraphControl : null);
        }

        IInteractiveGraph IGraphContext.GetInteractiveGraph()
        {
            return GetSourceGraph() as IInteractiveGraph;
        }
    }

    /// <summary>
    /// A label of an axis found under a point: its box, alignment, decimals shown and value.
    /// </summary>
    public class AxisLabelFormat
    {
        public RectangleF _hitRegion;
        public System.Windows.Forms.HorizontalAlignment _alignment;
        public int _precision;
        public float Value;
        public string _valueAsString;

        public AxisLabelFormat()
        {
            Value = float.NaN;
        }

        public AxisLabelFormat(RectangleF hitRegion, System.Windows.Forms.HorizontalAlignment alignment, int precision, float value, string valueAsString)
        {
            _hitRegion = hitRegion;
            _alignment = alignment;
            _precision = precision;
            Value = value;
            _valueAsString = valueAsString;
        }

        public int Decimals
        {
            get { return _precision; }
        }

        public string ValueAsString
        {
            get { return _valueAsString; }
        }

        public RectangleF Bounds
        {
            get { return _hitRegion; }
        }
    }
}
