/*
 * Defines the contract for a stack of XY graphs drawn together on one surface, along with enums
 * for axes, mouse modes, scaling and hit-test contexts. IStackedLineGraph is itself a list of
 * IXYGraph, so adding, removing or swapping entries changes the stack. Those changes are reported
 * through the events declared here. A viewport (start, length) selects which graphs are shown, and
 * each index has a proportion of the available space. IStackedLineGraphControl adds interaction
 * and an on-screen location.
 */
namespace Fennoro.Components.Graphing {
    using System;
    using MELTALIO;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using Fennoro.Components.Graphing.ImageDisplay;
    using Fennoro.Components.Imaging;

    using CollectionChangedEvt = System.Collections.Specialized.NotifyCollectionChangedEventHandler;
    using ComponentEvt = System.EventHandler;
    using ProportionChangedEvt = System.EventHandler<GraphProportionChangedEventArgs>;
    using GraphChangedEvt = System.EventHandler<ItemEventArgs<MELTALIO.IXYGraph>>;
    using GraphImageChangedEvt = System.EventHandler<ItemEventArgs<SingleImageDisplay>>;
    using GraphSwapEvt = System.EventHandler<ListItemsSwappedEventArgs<MELTALIO.IXYGraph>>;
    using ViewportChangedEvt = System.EventHandler;

    public enum
    AxisSide { Primary, Secondary }

    public enum
    AxisType { YAxis, XAxis }

    public enum
    AxisDirection { Vertical, Horizontal }

    public enum
    GraphMouseMode {
        Normal,
        Zoom,
        Drag,
        None
    }

    public enum
    AxisScalingOption {
        MinMax,
        FromModelLog,
        AutoScale
    }

    /// <summary>
    /// Invalid is -1 and None is 0, so default(GraphContextType) means "no context", not "invalid".
    /// The remaining members are numbered 1 to 8.
    /// </summary>
    public enum
    GraphContextType {
        Invalid = -1,
        None,
        Axis,
        AxisMax,
        AxisMin,
        GraphLine,
        GraphArea,
        GraphBorder,
        StillImage,
        ImageRect
    }

    /// <summary>
    /// Collection events use aliased handler types: GraphAdded and GraphRemoved carry the IXYGraph,
    /// and GraphsSwapped carries the swapped pair.
    /// </summary>
    public interface
    IStackedLineGraph : IGraphSurface, IList<IXYGraph>, ICollection<IXYGraph> {

        float
        IntraMargin { get; set; }

        float
        RecommendedIntraMargin { get; }

        bool
        FrameVisible { get; set; }

        event ComponentEvt
        IntraMarginChanged;

        event ComponentEvt
        RecommendedIntraMarginChanged;

        /// <summary>
        /// Clearing and Cleared form a before/after pair around emptying the stack, so handlers can
        /// act both before the graphs go away and after.
        /// </summary>
        event ComponentEvt
        Cleared;

        event ComponentEvt
        Clearing;

        event ComponentEvt
        LogScaleChanged;

        event GraphChangedEvt
        GraphAdded;

        event GraphImageChangedEvt
        ImageDisplayAdded;

        event GraphChangedEvt
        GraphRemoved;

        event ProportionChangedEvt
        GraphProportionChanged;

        event GraphSwapEvt
        GraphsSwapped;

        /// <summary>
        /// Uses the standard NotifyCollectionChangedEventHandler, so list-binding code can watch
        /// the stack like any observable collection.
        /// </summary>
        event CollectionChangedEvt
        GraphsChanged;

        /// <summary>
        /// Unlike the IntraMargin property, this takes a Graphics, so its result can depend on the
        /// surface being drawn to.
        /// </summary>
        float
        GetIntraMarginPU(Graphics g);

        /// <summary>
        /// Takes its own vStart and vLen rather than reading the current viewport, so callers can
        /// measure a range other than the one on screen.
        /// </summary>
        SizeF 
        GetMinSize(Graphics g, int vStart, int vLen);

        IXYGraph
        AddGraph();
        
        /// <summary>
        /// The vStart and vLen arguments mirror SetViewport's start and len. This lets printing or
        /// export draw any slice without changing the viewport.
        /// </summary>
        void
        Draw(Graphics g, RectangleF bound, int vStart, int vLen, bool inclAnnotations);

        void
        SetViewport(int start, int len);

        int
        ViewportStart { get; }

        int
        ViewportLength { get; }

        event ViewportChangedEvt
        ViewportChanged;

        void
        Swap(int a, int b);

        float
        GetProportion(int index);

        void
        SetProportion(int index, float value);

        /// <summary>
        /// GetProportion and SetProportion work one index at a time; this property returns all of
        /// them as an array.
        /// </summary>
        float[]
        ActualProportions { get; }

        /// <summary>
        /// The copy and sync methods take the concrete StackedLineGraph type, not the interface.
        /// </summary>
        void
        CopySettingsFromGraph(StackedLineGraph graph);

        void
        CopyYScalesFromGraph(StackedLineGraph graph);

        void
        CopyXScaleFromGraph(StackedLineGraph graph);

        void
        SyncMinMaxToGraph(StackedLineGraph graph);

        void
        ShowOipAltAxisDisplay(IEnumerable<StillItem> stills,
                              Func<double, NativeMarker> getValueFromNative);

        SingleImageDisplay
        AddSingleImageDisplay(IImageMonitor monitor, EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL.IImageDisplaySettings settings);

        MultiImageDisplay
        AddMultiImageDisplay(IImageMonitor monitor);

        SingleImageDisplay
        ImageDisplay { get; }
    }

    public interface
    IStackedLineGraphControl : IStackedLineGraph, IInteractiveGraph, CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK {
        Point
        ScreenLocation { get; }
    }
}
