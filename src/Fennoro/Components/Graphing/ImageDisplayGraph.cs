using System;
using System.Collections.Generic;
using System.Drawing;
using Fennoro.Log.Data;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// Where an image pane takes its pictures from (an OIP log).
    /// </summary>
    public interface IImageMonitor
    {
    }

    /// <summary>
    /// A graph of a stack that shows images instead of lines.
    /// </summary>
    public interface IImageDisplay
    {
        IImageMonitor Monitor { get; }
    }

    /// <summary>
    /// A still picture taken at a depth.
    /// </summary>
    public class StillItem
    {
        public StillItem(float depth, Image image)
        {
            Depth = depth;
            Image = image;
        }

        public float Depth { get; }
        public Image Image { get; }
    }

    /// <summary>
    /// A value with the unit it is shown in.
    /// </summary>
    /// <summary>
    /// An image of an image log named by its name.
    /// </summary>
    public class NamedImage
    {
        public NamedImage(string image)
        {
            Image = image;
        }

        public string Image { get; }
    }

    public class NativeMarker
    {
        public NativeMarker(double value, string unit)
        {
            Value = value;
            Unit = unit;
        }

        public double Value { get; }
        public string Unit { get; }
    }

    /// <summary>
    /// An image pane of a stacked graph. It shares the stack's X axes like any graph of it; a
    /// point in it answers with an image context.
    /// </summary>
    public abstract class ImageDisplayGraph : SingleLineGraph, IImageDisplay
    {
        private readonly IImageMonitor monitor;
        private readonly StackedLineGraph stack;

        protected ImageDisplayGraph(Axis xAxis, Axis altXAxis, IImageMonitor monitor, StackedLineGraph stack)
            : base(xAxis, altXAxis)
        {
            this.monitor = monitor;
            this.stack = stack;
        }

        public IImageMonitor Monitor
        {
            get { return monitor; }
        }

        public StackedLineGraph Stack
        {
            get { return stack; }
        }

        /// <summary>
        /// The context of a point of the pane: the pane itself, with the data values there.
        /// </summary>
        public virtual GraphContext GetImageContext(Point location, RectangleF area)
        {
            GraphContext context = new GraphContext(location);
            context.ContextType = GraphContextType.ImageRect;
            context.ContextObject = this;
            PointF nearest;
            FindNearestPointInRange(location, 0, area, out nearest, out context.PriPoint, out context.AltPoint);
            return context;
        }
    }

    /// <summary>
    /// The pane showing one image type chosen by the display settings.
    /// </summary>
    public class SingleImageDisplay : ImageDisplayGraph
    {
        public SingleImageDisplay(Axis xAxis, Axis altXAxis, IImageMonitor monitor, StackedLineGraph stack, EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL.IImageDisplaySettings settings)
            : base(xAxis, altXAxis, monitor, stack)
        {
            Settings = settings;
        }

        public EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL.IImageDisplaySettings Settings { get; set; }

        /// <summary>
        /// The image chosen to show by default, by name (batch printing selects it on the image logs it prints).
        /// </summary>
        public NamedImage DefaultImage { get; set; }
    }

    /// <summary>
    /// The pane showing several image types side by side.
    /// </summary>
    public class MultiImageDisplay : ImageDisplayGraph
    {
        public MultiImageDisplay(Axis xAxis, Axis altXAxis, IImageMonitor monitor, StackedLineGraph stack)
            : base(xAxis, altXAxis, monitor, stack)
        {
        }
    }
}
