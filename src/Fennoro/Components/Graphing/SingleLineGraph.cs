/*
 * Draws an XY line graph with a primary and a secondary X axis and Y axis, either on its own or as
 * one child of a StackedLineGraph. The four axes are assigned to the four screen sides according
 * to XAxisVertical. calcGraphArea trims each side's axis depth from the bounds, and
 * GetTransformOffset maps graph values to pixels for painting, hit-testing and mouse conversion.
 * For offset (scrolled) drawing, buildSeriesBuffers pre-renders each series into a bitmap that
 * DrawGraphOffset shifts and blits, and FinishDrawOffset releases those bitmaps. Editing state,
 * data validity, permissions and event dispatch are taken from the parent whenever the parent is a
 * StackedLineGraph.
 */
using System;
using MELTALIO;
using GraphLineSeries = Fennoro.Components.Graphing.GraphLine;
using GraphLineCollection = Fennoro.Components.Graphing.GraphLines;
using AxisRange = MELTALIO.PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Timers;
using Fennoro.Log.Data;

/////////////////////////////////////////////////////////////////////////////////////////

namespace Fennoro.Components.Graphing
{
    /////////////////////////////////////////////////////////////////////////////////////////////////

    /// <summary>
    /// Graph with a single X and Y axis.
    /// </summary>
    public partial class SingleLineGraph : Graph, IXYGraph, DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.IPropertiesEditorOwner, JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF, ICloneable, IGraphControl
    {
        #region Member variables

        /// <summary>
        /// Y-axis line for the graph.
        /// </summary>
        Axis _yAxis;

        /// <summary>
        /// Secondary Y-axis line for the graph.
        /// </summary>
        Axis _altYAxis;

        /// <summary>
        /// Created once in init with this graph as its target, then handed to the properties dialog
        /// when that dialog is first built.
        /// </summary>
        SLGraphPropertiesEditor _propertiesEditor;
        /// <summary>
        /// Stays null until the PropertiesDialog getter first builds it. Dispose releases it only
        /// if it was built.
        /// </summary>
        protected DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC _propertiesDialog;

        /// <summary>
        /// Holds one series pre-rendered into a bitmap for offset drawing. The bitmap, the
        /// graph-unit area it covers and the transform from graph units into its own pixels must
        /// all describe the same rendering, because DrawGraphOffset uses xform to locate the
        /// visible window inside screenBuf.
        /// </summary>
        private class drawBuffer : IDisposable
        {
            public Bitmap screenBuf;
            public RectangleF bufArea;
            public GraphLineSeries series;
            public Matrix xform;

            public drawBuffer(Size bufferSize, RectangleF bufferArea, GraphLineSeries series, Matrix transform)
            {
                // The 32-bit premultiplied ARGB format gives the buffer an alpha channel, so the
                // parts of the series image with no data can show the grid drawn beneath it when
                // blitted.
                screenBuf = new Bitmap(bufferSize.Width, bufferSize.Height, PixelFormat.Format32bppPArgb);
                this.bufArea = bufferArea;
                this.series = series;
                // The buffer takes ownership of the matrix and disposes it along with the bitmap,
                // so the caller must not dispose it separately.
                this.xform = transform;
            }

            public void Dispose()
            {
                if (screenBuf != null) screenBuf.Dispose();
                if (xform != null) xform.Dispose();
            }
        }
        /// <summary>
        /// One slot per entry of _graphLines, in the same order. A slot is null for a series that
        /// was skipped. The whole array is null when there are no lines or after FinishDrawOffset.
        /// </summary>
        drawBuffer[] bufs;
        /// <summary>
        /// While true, buildSeriesBuffers returns without work. DrawGraph clears it after any
        /// pixel-unit paint, and FinishDrawOffset clears it after releasing the buffers, so the
        /// next offset draw renders again.
        /// </summary>
        bool bufsValid;

        #endregion
        #region Member constants

        public float logMin;
        public float logMax;

        #endregion
        #region Member functions

        #region Creation, cloning, disposal

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the axes, the graph line
        /// collection, the properties editor and the buffer array with the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Axis drawn along the top of the graph area
        /// </summary>
        private Axis _topAxis
        {
            get
            {
                // The side mapping works like this. With X vertical: top = Y, bottom = alt Y, left
                // = X, right = alt X. With X horizontal: top = alt X, bottom = X, left = Y, right
                // = alt Y. The other three side properties follow the same table.
                return XAxisVertical ? _yAxis : this._altXAxis;
            }
        }

        /// <summary>
        /// Axis drawn along the bottom of the graph area
        /// </summary>
        private Axis _bottomAxis
        {
            get
            {
                // Bottom side: alt Y when X is vertical, otherwise the primary X axis.
                return XAxisVertical ? _altYAxis : this._xAxis;
            }
        }

        private Axis _leftAxis
        {
            get
            {
                // Left side: the primary X axis when X is vertical, otherwise the primary Y axis.
                return XAxisVertical ? this._xAxis : _yAxis;
            }
        }

        private Axis _rightAxis
        {
            get
            {
                // Right side: alt X when X is vertical, otherwise alt Y.
                return XAxisVertical ? this._altXAxis : _altYAxis;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SingleLineGraph"/> class.
        /// </summary>
        public SingleLineGraph() : base(null)
        {
            // init runs after the base constructor, so XAxis and AltXAxis already exist when init
            // subscribes to them.
            init();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SingleLineGraph"/> class,
        /// with the specified x and y axes instances. <paramref name="xAxis"/> and <paramref name="altXAxis"/>
        /// must be standard restrictions for interface with stackedLineGraph
        /// </summary>
        /// <param name="xAxis">An axis of length 'graphBottom-graphTop' to use as the primary x axis</param>
        /// <param name="altXAxis">An axis with the same direction and length as 'xAxis' to use as the secondary x axis</param>
        internal SingleLineGraph(Axis xAxis, Axis altXAxis) : base(xAxis, altXAxis, null)
        {
            // Uses the supplied X axes. init then checks whether XAxis reports this graph as its
            // parent before it hooks the Y axes' range handler.
            init();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="SingleLineGraph"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><see langword="true" /> to release both managed and unmanaged resources; <see langword="false" /> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Unsubscribe from event handlers
            foreach (Axis a in new Axis[] { this.XAxis, this.AltXAxis, _yAxis, _altYAxis })
            {
                // Undoes the four subscriptions init made on each of the four axes. Removing a
                // handler that was never added does nothing for a C# event.
                a.RangeChanged -= this.minSizeHandler;
                a.VisibleChanged -= this.minSizeHandler;
                a.TextChanged -= this.minSizeHandler;
                a.UnitTextChanged -= this.minSizeHandler;
            }
            // Repeats the condition init used, so the range handler is removed only where it could
            // have been added.
            if (this.XAxis.Parent == this)
            {
                _yAxis.RangeChanged -= this.axisRangeChangedHandler;
                _altYAxis.RangeChanged -= this.axisRangeChangedHandler;
            }

            // The dialog exists only if PropertiesDialog was read at some point.
            if (_propertiesDialog != null)
                _propertiesDialog.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Performs initialization of this object.
        /// </summary>
        private void init()
        {
            // The line collection is created first; AltYAxisInUse, AutoScale and drawing all
            // iterate it.
            this._graphLines = new GraphLineCollection(this);

            // Create new axes lines
            _yAxis = new Axis(this, AxisType.YAxis);
            // AxisSide.Secondary makes this the alternate Y axis. Series with UseAltY set are
            // transformed against it.
            _altYAxis = new Axis(this, AxisType.YAxis, AxisSide.Secondary);
            // The Y axes feed axisRangeChangedHandler only when the X axis's Parent is this graph.
            // Dispose relies on the same test to unhook them.
            if (this.XAxis.Parent == this)
            {
                _yAxis.RangeChanged += this.axisRangeChangedHandler;
                _altYAxis.RangeChanged += this.axisRangeChangedHandler;
            }

            _propertiesEditor = new SLGraphPropertiesEditor(this);

            // Register to automatically update preferred size when margin or font
            // appearance have changed
            foreach (Axis a in new Axis[] { this.XAxis, this.AltXAxis, _yAxis, _altYAxis })
            {
                // Any change to an axis's range, visibility, text or unit text goes through
                // minSizeHandler to OnMinSizeChanged, because each of these can change the axis
                // depth that GetMinSize and calcGraphArea use.
                a.RangeChanged += this.minSizeHandler;
                a.VisibleChanged += this.minSizeHandler;
                a.TextChanged += this.minSizeHandler;
                a.UnitTextChanged += this.minSizeHandler;
            }

            // The dialog is built lazily by PropertiesDialog.
            _propertiesDialog = null;
        }

        /// <summary>
        /// Replaces the axis slot chosen by the new axis's Side and AxisType, and moves all five
        /// handler subscriptions from the old axis to the new one. Unlike init, the range handler
        /// is attached here without checking the parent. For example, a secondary Y axis replaces
        /// _altYAxis and the old _altYAxis stops notifying this graph.
        /// </summary>
        public void SetCustomAxis(Axis a)
        {
            Axis oldAxis;

            if (a.Side == AxisSide.Primary)
            {
                // For a primary axis, AxisType picks between the primary X slot and the primary Y
                // slot.
                oldAxis = a.AxisType == AxisType.XAxis ? this._xAxis : _yAxis;

                // The null check lets this run before a slot has been filled.
                if (oldAxis != null)
                {
                    oldAxis.RangeChanged -= this.axisRangeChangedHandler;
                    oldAxis.RangeChanged -= this.minSizeHandler;
                    oldAxis.VisibleChanged -= this.minSizeHandler;
                    oldAxis.TextChanged -= this.minSizeHandler;
                    oldAxis.UnitTextChanged -= this.minSizeHandler;
                }

                // The new axis is subscribed before it is stored, so it is wired up by the time
                // any later code reads the slot.
                a.RangeChanged += this.axisRangeChangedHandler;
                a.RangeChanged += this.minSizeHandler;
                a.VisibleChanged += this.minSizeHandler;
                a.TextChanged += this.minSizeHandler;
                a.UnitTextChanged += this.minSizeHandler;

                if (a.AxisType == AxisType.XAxis)
                    this._xAxis = a;
                else
                    _yAxis = a;
            }
            else
            {
                // For a secondary axis, AxisType picks between the alt X slot and the alt Y slot.
                oldAxis = a.AxisType == AxisType.XAxis ? this._altXAxis : _altYAxis;

                if (oldAxis != null)
                {
                    oldAxis.RangeChanged -= this.axisRangeChangedHandler;
                    oldAxis.RangeChanged -= this.minSizeHandler;
                    oldAxis.VisibleChanged -= this.minSizeHandler;
                    oldAxis.TextChanged -= this.minSizeHandler;
                    oldAxis.UnitTextChanged -= this.minSizeHandler;
                }

                a.RangeChanged += this.axisRangeChangedHandler;
                a.RangeChanged += this.minSizeHandler;
                a.VisibleChanged += this.minSizeHandler;
                a.TextChanged += this.minSizeHandler;
                a.UnitTextChanged += this.minSizeHandler;

                if (a.AxisType == AxisType.XAxis)
                    this._altXAxis = a;
                else
                    _altYAxis = a;
            }
        }

        /// <summary>
        /// Handles calling all of the minimum-size-change handlers
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void minSizeHandler(object sender, EventArgs e)
        {
            // Adapts the axis events' (sender, EventArgs) signature to the parameterless
            // OnMinSizeChanged.
            this.OnMinSizeChanged();
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets the Y axis of this graph
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public override Axis YAxis
        {
            get
            {
                return _yAxis;
            }
        }
        /// <summary>
        /// Explicit interface implementation that returns the same _yAxis as the public YAxis
        /// property.
        /// </summary>
        IGraphAxis JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA.YAxis => _yAxis;

        IGraphAxis IXYGraph.YAxis
        {
            get
            {
                return _yAxis;
            }
        }

        /// <summary>
        /// Gets the alternate Y axis of this graph
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Axis AltYAxis
        {
            get
            {
                return _altYAxis;
            }
        }
        IGraphAxis IXYGraph.AltYAxis
        {
            get
            {
                return _altYAxis;
            }
        }

        /// <summary>
        /// Gets whether or not the alt Y axis is being used by any series
        /// </summary>
        [Browsable(false)]
        public bool AltYAxisInUse
        {
            get
            {
                // Returns true at the first series with UseAltY set. An empty collection gives
                // false.
                foreach (GraphLineSeries cs in this._graphLines)
                {
                    if (cs.UseAltY) return true;
                }

                return false;
            }
        }


        /// <summary>
        /// Gets whether or not the alt X axis is being used by any series
        /// </summary>
        [Browsable(false)]
        public override bool AltXAxisInUse
        {
            get
            {
                foreach (GraphLineSeries cs in this._graphLines)
                {
                    // Same scan as AltYAxisInUse, for UseAltX.
                    if (cs.UseAltX) return true;
                }

                return false;
            }
        }
        [Browsable(false)]
        public Rectangle GraphArea
        {
            get
            {
                // A standalone graph measures its own client area. A child of a StackedLineGraph
                // takes its rectangle from the parent's layout, so the result is in the parent's
                // coordinates.
                StackedLineGraph s = this.Parent as StackedLineGraph;

                if (s == null)
                {
                    // A Graphics object is needed because the axis depths depend on measured text.
                    // Setting the pixel unit makes the returned rectangle pixel-based.
                    Graphics g = this.CreateGraphics();
                    g.PageUnit = GraphicsUnit.Pixel;

                    RectangleF r = this.calcGraphArea(g, new RectangleF(0, 0, this.ClientRectangle.Width, this.ClientRectangle.Height));

                    g.Dispose();

                    return Rectangle.Round(r);
                }
                else
                {
                    int glIndex = s.IndexOf(this);
                    // Computes the exclusive end index of the visible children; a ViewportLength
                    // of 0 means every child is shown. Example: ViewportStart 2 and ViewportLength
                    // 3 make children 2–4 visible and child 5 gets an empty rectangle.
                    int viewLength = s.ViewportLength == 0 ? s.Count : s.ViewportStart + s.ViewportLength;
                    Graphics g = s.CreateGraphics();
                    g.PageUnit = GraphicsUnit.Pixel;

                    RectangleF r;

                    if (glIndex < s.ViewportStart || glIndex >= viewLength)
                        r = new RectangleF(0, 0, 0, 0);
                    else
                    {
                        RectangleF dummy;
                        float ppx, ppy;
                        // calcGraphAreas returns one rectangle per visible child, starting at
                        // ViewportStart, so child 3 with ViewportStart 2 reads element 1. The
                        // other out values are not needed here.
                        r = s.calcGraphAreas(g, s.ClientRectangle, out dummy, out ppx, out ppy)[glIndex - s.ViewportStart];
                    }

                    g.Dispose();

                    return Rectangle.Round(r);
                }
            }
        }
        [Browsable(false)]
        public virtual GraphPropertiesEditor PropertiesEditor
        {
            get
            {
                return _propertiesEditor;
            }
        }
        [Browsable(false)]
        public virtual DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC PropertiesDialog
        {
            get
            {
                // Built on first access and reused afterwards. init resets the field to null, and
                // Dispose releases it.
                if (_propertiesDialog == null)
                    _propertiesDialog = new DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC(_propertiesEditor);

                return _propertiesDialog;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [editor is active].
        /// </summary>
        /// <value><c>true</c> if [editor is active]; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        public override bool EditorIsActive
        {
            get
            {
                // This pattern repeats in the properties and event methods below. Inside a
                // StackedLineGraph, the parent's state is authoritative, so a child never keeps
                // its own copy.
                StackedLineGraph parent = this.Parent as StackedLineGraph;
                if (parent != null)
                    return parent.EditorIsActive;
                else
                    return base.EditorIsActive;
            }
        }

        /// <summary>
        /// Gets the editing object.
        /// </summary>
        /// <value>The editing object.</value>
        [Browsable(false)]
        public override object EditingObject
        {
            get
            {
                StackedLineGraph parent = this.Parent as StackedLineGraph;
                if (parent != null)
                    return parent.EditingObject;
                else
                    return base.EditingObject;
            }
        }

        /// <summary>
        /// Gets the type of the editing.
        /// </summary>
        /// <value>The type of the editing.</value>
        [Browsable(false)]
        public override GraphContextType EditingType
        {
            get
            {
                StackedLineGraph parent = this.Parent as StackedLineGraph;
                if (parent != null)
                    return parent.EditingType;
                else
                    return base.EditingType;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [data is valid].
        /// </summary>
        /// <value><c>true</c> if [data is valid]; otherwise, <c>false</c>.</value>
        internal override bool DataIsValid
        {
            get
            {
                StackedLineGraph parent = this.Parent as StackedLineGraph;
                if (parent != null)
                    return parent.DataIsValid;
                else
                    return base.DataIsValid;
            }
            set
            {
                // Writes go to the parent as well, so invalidating one child invalidates the
                // shared flag for the whole stack.
                StackedLineGraph parent = this.Parent as StackedLineGraph;
                if (parent != null)
                    parent.DataIsValid = value;
                else
                    base.DataIsValid = value;
            }
        }

        public override OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO UserPermissions
        {
            get
            {
                StackedLineGraph sg = this.Parent as StackedLineGraph;
                // A child reports its parent's permissions.
                return sg != null ? sg.UserPermissions : base.UserPermissions;
            }
            set
            {
                // Permissions can only be set on a standalone graph or on the stack itself.
                // Setting them on a child throws InvalidOperationException.
                if (this.Parent is StackedLineGraph) throw new InvalidOperationException();
                else base.UserPermissions = value;
            }
        }

        #endregion
        #region Events






        /// <summary>
        /// Uses parent graph delegates if in a parent graph.
        /// </summary>
        /// <param name="d"></param>
        /// <param name="paramList"></param>
        internal override void ProcessEvent(Delegate d, params object[] paramList)
        {
            // Inside a stack, events are raised through the parent's delegates, so listeners on
            // the stack also hear events from its children.
            StackedLineGraph parent = this.Parent as StackedLineGraph;

            if (parent != null)
                parent.ProcessEvent(d, paramList);
            else
                base.ProcessEvent(d, paramList);
        }

        public override void SuspendGraphEvents()
        {
            StackedLineGraph parent = this.Parent as StackedLineGraph;

            // Suspension and resumption are forwarded so that a child and its parent share one
            // suspension state.
            if (parent != null)
                parent.SuspendGraphEvents();
            else
                base.SuspendGraphEvents();
        }

        public override void ResumeGraphEvents(bool executeRequests)
        {
            StackedLineGraph parent = this.Parent as StackedLineGraph;

            if (parent != null)
                parent.ResumeGraphEvents(executeRequests);
            else
                base.ResumeGraphEvents(executeRequests);
        }
        #endregion
        #region Layout/Size management

        /// <summary>
        /// Width is the left and right axis widths plus the wider of the top and bottom axes, and
        /// height is built the same way. Example: left 40, right 30, top 200 and bottom 250 wide
        /// give a minimum width of 320.
        /// </summary>
        public override SizeF GetMinSize(Graphics g)
        {
            float marginLength = this.GetMarginPU(g);
            SizeF topDims = _topAxis.GetMinSize(g, marginLength);
            SizeF bottomDims = _bottomAxis.GetMinSize(g, marginLength);
            SizeF leftDims = _leftAxis.GetMinSize(g, marginLength);
            SizeF rightDims = _rightAxis.GetMinSize(g, marginLength);

            return new SizeF(leftDims.Width + rightDims.Width +
                                Math.Max(topDims.Width, bottomDims.Width),
                             topDims.Height + bottomDims.Height +
                                Math.Max(leftDims.Height, rightDims.Height));
        }

        /// <summary>
        /// Transforms the given rectangle into a rectangle representing the bounds of the graph area
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bound"></param>
        /// <returns></returns>
        protected RectangleF calcGraphArea(Graphics g, RectangleF bound)
        {
            // Copies bound so the caller's rectangle is not changed.
            RectangleF r = new RectangleF(bound.X, bound.Y, bound.Width, bound.Height);

            float marginLength = this.GetMarginPU(g);
            // Left and top depths move the origin and shrink the size, while right and bottom
            // depths only shrink it. Example: bound (0,0,500,300) with depths L40, T10, R30, B25
            // gives an area of (40,10,430,265).
            float depth = _leftAxis.GetDepth(g, marginLength);

            r.X += depth;
            r.Width -= depth;

            depth = _topAxis.GetDepth(g, marginLength);
            r.Y += depth;
            r.Height -= depth;

            depth = _rightAxis.GetDepth(g, marginLength);
            r.Width -= depth;

            depth = _bottomAxis.GetDepth(g, marginLength);
            r.Height -= depth;


            return r;
        }
        #endregion
        #region Painting

        /// <summary>
        /// Called to draw the graph.
        /// </summary>
        /// <param name="g">Graphics object into which the graph should be drawn.</param>
        /// <param name="bound">Bounds into which the graph should be drawn.</param>
        public override void Draw(Graphics g, RectangleF bound, bool inclAnnotations)
        {
            // Axes are drawn against the edges of the computed area before the plot contents.
            RectangleF graphArea = this.calcGraphArea(g, bound);

            _topAxis.Draw(g, graphArea.Left, graphArea.Right, graphArea.Top);
            _bottomAxis.Draw(g, graphArea.Left, graphArea.Right, graphArea.Bottom);
            _leftAxis.Draw(g, graphArea.Top, graphArea.Bottom, graphArea.Left);
            _rightAxis.Draw(g, graphArea.Top, graphArea.Bottom, graphArea.Right);

            this.DrawGraph(g, graphArea, inclAnnotations);
        }

        /// <summary>
        /// Redraws only invalidated portions of the control.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="bound"></param>
        /// <param name="invalidRect"></param>
        protected override void Draw(Graphics g, Rectangle bound, Rectangle invalidRect)
        {
            // This overload repaints only the pieces that intersect invalidRect. Each side strip
            // is tested separately, and then the plot area is tested.
            RectangleF graphArea = this.calcGraphArea(g, new RectangleF(
                bound.X, bound.Y, bound.Width, bound.Height));
            // The area is rounded to integers for the rectangle intersection tests and the integer
            // drawing coordinates below.
            Rectangle graphAreaInt = Rectangle.Round(graphArea);

            // Left/Right bounds
            Rectangle checkRect = new Rectangle(bound.X, bound.Y, graphAreaInt.X - bound.X, bound.Height);

            // The left strip runs from bound.X to the area's left edge at full height. The axis
            // line is drawn at Left - 1 so it sits just outside the plot area.
            if (invalidRect.IntersectsWith(checkRect))
            {
                _leftAxis.Draw(g, graphAreaInt.Top, graphAreaInt.Bottom, graphAreaInt.Left - 1);
            }

            // The rectangle is reused for the right strip, from the area's right edge to
            // bound.Right.
            checkRect.X = graphAreaInt.Right;
            checkRect.Width = bound.Right - graphAreaInt.Right;

            if (invalidRect.IntersectsWith(checkRect))
            {
                _rightAxis.Draw(g, graphAreaInt.Top, graphAreaInt.Bottom, graphAreaInt.Right);
            }

            // Top/Bottom bounds
            checkRect.X = bound.X;
            // The top strip spans the full bound width. Its Y is still bound.Y from the first
            // assignment.
            checkRect.Height = graphAreaInt.Y - bound.Y;
            checkRect.Width = bound.Width;

            if (invalidRect.IntersectsWith(checkRect))
            {
                _topAxis.Draw(g, graphAreaInt.Left, graphAreaInt.Right, graphAreaInt.Top - 1);
            }

            // The bottom strip runs from the area's bottom edge down to bound.Bottom.
            checkRect.Y = graphAreaInt.Bottom;
            checkRect.Height = bound.Bottom - graphAreaInt.Bottom;

            if (invalidRect.IntersectsWith(checkRect))
            {
                _bottomAxis.Draw(g, graphAreaInt.Left, graphAreaInt.Right, graphAreaInt.Bottom);
            }

            // Draw graph line area only
            if (invalidRect.IntersectsWith(graphAreaInt))
            {
                // The plot is redrawn with the graph's own ShowAnnotations setting.
                DrawGraph(g, graphAreaInt);
            }
        }

        /// <summary>
        /// Draws the axes and plot shifted by scroll offsets. priOffset carries (primary X shift,
        /// primary Y shift) and altOffset carries the same for the alternate axes. Unlike the
        /// partial Draw, it always paints every side.
        /// </summary>
        protected override void DrawOffset(Graphics g, Rectangle bound, SingleLineGraph slg,
                                            SizeF priOffset, SizeF altOffset)
        {
            Rectangle graphArea = Rectangle.Round(this.calcGraphArea(g, bound));
            float priX, altX, priY, altY;

            // X is along screen axis, Y is orthogonal
            if (this.XAxisVertical)
            {
                // The four locals are named for the screen side they feed: priX goes to the left,
                // altX to the right, priY to the top and altY to the bottom. With X vertical,
                // those sides hold X, alt X, Y and alt Y, so the offsets map directly.
                priX = priOffset.Width;
                altX = altOffset.Width;
                priY = priOffset.Height;
                altY = altOffset.Height;
            }
            // Swap X/Y, and alt- offsets
            else
            {
                // With X horizontal, the left and right sides hold the Y axes, so they take the Y
                // shifts. The top holds alt X and takes altOffset.Width, and the bottom holds X
                // and takes priOffset.Width.
                priX = priOffset.Height;
                altX = altOffset.Height;
                altY = priOffset.Width;
                priY = altOffset.Width;
            }

            // Left/Right bounds
            RectangleF checkRect = new RectangleF(bound.X, bound.Y, bound.Height, graphArea.X - bound.X);
            // Each axis is drawn at the same positions as in the partial Draw, shifted along its
            // own scale by its offset.
            _leftAxis.DrawOffset(g, graphArea.Top, graphArea.Bottom, graphArea.Left - 1, priX);

            checkRect.X = graphArea.Right;
            _rightAxis.DrawOffset(g, graphArea.Top, graphArea.Bottom, graphArea.Right, altX);

            // Top/Bottom bounds
            checkRect.X = bound.X;
            checkRect.Height = graphArea.Y - bound.Y;
            checkRect.Width = bound.Width;
            _topAxis.DrawOffset(g, graphArea.Left, graphArea.Right, graphArea.Top - 1, priY);

            checkRect.Y = graphArea.Bottom;
            checkRect.Height = bound.Bottom - graphArea.Bottom;
            // After the bottom axis, DrawGraphOffset paints the plot area from the series buffers.
            _bottomAxis.DrawOffset(g, graphArea.Left, graphArea.Right, graphArea.Bottom, altY);

            // Draw graph line area only
            this.DrawGraphOffset(g, graphArea, priOffset, altOffset);
        }

        /// <summary>
        /// Called to draw the graph.
        /// </summary>
        /// <param name="g">Graphics context object in which to draw the graph.</param>
        /// <param name="graphArea">Bounding rectangle which the graph area should surround.</param>
        public virtual void DrawGraph(Graphics g, RectangleF graphArea)
        {
            // Uses the graph's ShowAnnotations setting.
            DrawGraph(g, graphArea, this.ShowAnnotations);
        }

        public virtual void DrawGraph(Graphics g, RectangleF graphArea, bool inclAnnotations)
        {
            // Saves the caller's clip so it can be restored after the clipped plot drawing.
            Region curClip = g.Clip;

            //Fill the graph area with the graph back color
            g.FillRectangle(new SolidBrush(this.GraphBackColor), graphArea);

            // Clipping keeps the grid lines, series and annotations from spilling onto the axis
            // margins.
            g.SetClip(graphArea);

            this.drawGrid(g, graphArea);

            foreach (GraphLineSeries cs in _graphLines)
            {
                cs.Draw(g, graphArea);
            }

            if (inclAnnotations)
            {
                // The primary axes are passed as the reference axes, but each annotation still
                // gets a transform for its own axis sides inside drawAnnotations.
                this.drawAnnotations(g, graphArea, this.XAxis, YAxis);
            }

            // The clip is restored before the outline so the outline is not clipped. In pixel
            // units the outline is drawn one pixel smaller, because DrawRectangle covers Width+1
            // by Height+1 pixels; this keeps the right and bottom edges inside the area.
            g.SetClip(curClip, CombineMode.Replace);

            // Outline
            if (GraphicsUnit.Pixel == g.PageUnit)
                g.DrawRectangle(new Pen(this.ForeColor),
                                (int)graphArea.X, (int)graphArea.Y,
                                (int)graphArea.Width - 1, (int)graphArea.Height - 1);
            else
                g.DrawRectangle(new Pen(this.ForeColor),
                                graphArea.X, graphArea.Y,
                                graphArea.Width, graphArea.Height);

            if (GraphicsUnit.Pixel == g.PageUnit)
            {
                // A pixel-unit paint marks the series buffers stale, so the next offset draw
                // rebuilds them from current data. Paints in other units leave them alone.
                bufsValid = false;
            }
        }

        internal void DrawGraphOffset(Graphics g, Rectangle graphArea,
                                        SizeF priOffset, SizeF altOffset)
        {
            DrawGraphOffset(g, graphArea, this.ShowAnnotations, priOffset, altOffset);
        }

        internal virtual void DrawGraphOffset(Graphics g, Rectangle graphArea, bool inclAnnotations,
                                                SizeF priOffset, SizeF altOffset)
        {
            // The container isolates the clip set below. EndContainer restores the earlier state
            // before the outline is drawn.
            GraphicsContainer container = g.BeginContainer();
            PointF[] p = new PointF[] { new PointF(0, 0) };
            Rectangle r = graphArea;

            // Rebuilds the buffers only when bufsValid is false.
            this.buildSeriesBuffers(graphArea);

            g.FillRectangle(new SolidBrush(this.GraphBackColor), graphArea);

            g.SetClip(graphArea);

            // The grid follows the primary axes only, so it takes only the primary offset.
            this.drawGridOffset(g, graphArea, priOffset);

            if (bufs != null) foreach (drawBuffer buf in bufs)
                {
                    if (buf != null)
                    {
                        // Each buffer was rendered against its series' own axes, so the same axes
                        // must be used to find the visible window.
                        Axis xAxis = buf.series.UseAltX ? this.AltXAxis : this.XAxis;
                        Axis yAxis = buf.series.UseAltY ? AltYAxis : YAxis;

                        // The view's minimum corner, shifted by the offset for that axis side, is
                        // mapped through the buffer's transform to find where the visible window
                        // starts inside the bitmap.
                        p[0] = new PointF(xAxis.Min, yAxis.Min);
                        p[0].X += xAxis.Side == AxisSide.Primary ? priOffset.Width : altOffset.Width;
                        p[0].Y += yAxis.Side == AxisSide.Primary ? priOffset.Height : altOffset.Height;

                        buf.xform.TransformPoints(p);
                        r.X = (int)Math.Round(p[0].X);
                        r.Y = (int)Math.Round(p[0].Y);

                        // With X horizontal, Y increases upward, so the mapped minimum is the
                        // window's bottom edge and the source rectangle starts one height above
                        // it. Example: xGain = yGain = 2, buffer origin (0,0), bitmap height 500,
                        // view minimum (50,20) maps to pixel (100,460); an area height of 200
                        // gives a source top of 260.
                        if (!this.XAxisVertical) r.Y = r.Y - r.Height;

                        // Elevation mode reverses X: upward when X is vertical, leftward when it
                        // is horizontal. The mapped minimum then lands on the window's bottom or
                        // right edge, so the rectangle is moved back by its height or its width.
                        if (ElevationMode)
                        {
                            if (this.XAxisVertical) r.Y = r.Y - r.Height;
                            else r.X = r.X - r.Width;
                        }

                        // The destination starts at the graph area's corner and moves only when
                        // the source rectangle is cut at the left or top.
                        Point imgOffset = new Point(graphArea.X, graphArea.Y);

                        // Cuts the source at the bitmap's left edge and moves the destination by
                        // the same amount so the data stays aligned. Example: r.X = -15 makes the
                        // destination start 15 pixels further right, with a width 15 smaller, read
                        // from bitmap column 0.
                        if (r.X < 0)
                        {
                            imgOffset.X = imgOffset.X - r.X;
                            r.Width = r.Width + r.X;
                            r.X = 0;
                        }

                        // Overhang on the right or bottom only needs a smaller width or height;
                        // the destination does not move.
                        if (r.Right > buf.screenBuf.Size.Width)
                            r.Width = r.Width - (r.Right - buf.screenBuf.Size.Width);

                        if (r.Y < 0)
                        {
                            imgOffset.Y = imgOffset.Y - r.Y;
                            r.Height = r.Height + r.Y;
                            r.Y = 0;
                        }

                        if (r.Bottom > buf.screenBuf.Size.Height)
                            r.Height = r.Height - (r.Bottom - buf.screenBuf.Size.Height);

                        // With GraphicsUnit.Pixel, r is read as bitmap pixels.
                        g.DrawImage(buf.screenBuf, imgOffset.X, imgOffset.Y, r, GraphicsUnit.Pixel);
                        // r is reused for the next buffer. X and Y are recomputed there, but the
                        // width and height must be reset after any trimming.
                        r.Width = graphArea.Width;
                        r.Height = graphArea.Height;
                    }
                }

            if (inclAnnotations)
            {
                // Only this graph's own annotations are drawn, using offset transforms.
                this.drawAnnotationsOffset(g, graphArea, priOffset, altOffset);
            }

            // Ending the container restores the caller's clip, so the outline below is drawn
            // unclipped. It always uses the pixel-style size reduced by one.
            g.EndContainer(container);
            g.DrawRectangle(new Pen(this.ForeColor),
                            graphArea.X, graphArea.Y,
                            graphArea.Width - 1, graphArea.Height - 1);
        }
        private void drawGrid(Graphics g, RectangleF graphArea)
        {
            // A zero offset draws the grid at the axes' current ranges.
            this.drawGridOffset(g, graphArea, new SizeF(0, 0));
        }

        private void drawGridOffset(Graphics g, RectangleF graphArea, SizeF offset)
        {
            // The grid covers the primary axis ranges shifted by the offset, matching the
            // transform built below.
            float minX = this.XAxis.Min + offset.Width;
            float maxX = this.XAxis.Max + offset.Width;
            float minY = this.YAxis.Min + offset.Height;
            float maxY = this.YAxis.Max + offset.Height;
            Matrix m;
            float xDivLength, yDivLength;

            // Returns before any matrix or pen is created when the grid is hidden.
            if (!GridVisible) return;

            m = this.GetTransform(graphArea);
            // The grid transform is built for the primary X and Y sides shifted by offset. It is
            // null when either axis has a minimum at or above its maximum, and then no grid is
            // drawn.
            m = this.GetTransformOffset(graphArea, AxisSide.Primary, AxisSide.Primary, offset);
            if (m == null) return;

            // Division lengths are measured along each axis's screen extent: with X vertical, X
            // spans the area height and Y spans the width. A spacing of zero or less means the
            // axis chooses the length itself.
            if (this.XAxisVertical)
            {
                xDivLength =
                        this.GridXSpacing <= 0 ? this.XAxis.GetDivLength(g, graphArea.Height)
                                                : this.GridXSpacing;
                yDivLength =
                        this.GridYSpacing <= 0 ? this.YAxis.GetDivLength(g, graphArea.Width)
                                                : this.GridYSpacing;

            }
            else
            {
                xDivLength =
                        this.GridXSpacing <= 0 ? this.XAxis.GetDivLength(g, graphArea.Width)
                                                : this.GridXSpacing;
                yDivLength =
                        this.GridYSpacing <= 0 ? this.YAxis.GetDivLength(g, graphArea.Height)
                                                : this.GridYSpacing;
            }

            PointF[] p = new PointF[2];
            Pen pen = new Pen(this.GridColor);

            // Lines are placed at whole multiples of the division length, starting at or below
            // minX. Example: minX 3, maxX 17, length 5 give lines at 0, 5, 10 and 15; the line at
            // 0 falls outside the clip.
            for (int x = (int)Math.Floor(minX / xDivLength);
                 (float)x * xDivLength <= maxX;
                 x++)
            {
                p[0] = new PointF((float)x * xDivLength, minY);
                p[1] = new PointF((float)x * xDivLength, maxY);

                m.TransformPoints(p);
                g.DrawLine(pen, p[0], p[1]);
            }

            // Logarithmic y-divisions should align with powers of 10
            if (!this.YAxis.Parent.Logarithmic)
            {
                // Linear Y uses the same multiples-of-division stepping as X.
                for (int y = (int)Math.Floor(minY / yDivLength);
                 (float)y * yDivLength <= maxY;
                 y++)
                {
                    p[0] = new PointF(minX, (float)y * yDivLength);
                    p[1] = new PointF(maxX, (float)y * yDivLength);

                    m.TransformPoints(p);

                    // In pixel units the endpoints are snapped to whole pixels so each line lands
                    // on a pixel boundary.
                    if (GraphicsUnit.Pixel == g.PageUnit)
                    {
                        p[0].X = (float)Math.Round(p[0].X);
                        p[0].Y = (float)Math.Round(p[0].Y);
                        p[1].X = (float)Math.Round(p[1].X);
                        p[1].Y = (float)Math.Round(p[1].Y);
                    }

                    g.DrawLine(pen, p[0], p[1]);
                }
            }
            else
            {
                // In logarithmic mode the values are stored as log10 (see LogSwitcher), so each
                // integer y is a power of ten. The loop runs from floor(minY) while y <
                // ceil(maxY). Example: minY -0.5 and maxY 2.3 draw y = -1, 0, 1 and 2; with maxY
                // exactly 2 the loop stops at 1.
                for (int y = (int)Math.Floor(minY);
                 y < Math.Ceiling(maxY);
                 y++)
                {
                    p[0] = new PointF(minX, (float)y);
                    p[1] = new PointF(maxX, (float)y);

                    m.TransformPoints(p);

                    g.DrawLine(pen, p[0], p[1]);
                }
            }

            // The matrix and pen are created for this call and released here.
            m.Dispose();
            pen.Dispose();
        }

        /// <summary>
        /// Draws this graph's annotations first, then those of a parent implementing
        /// IStackedLineGraph. The transform is kept while consecutive annotations share the same
        /// alt-axis flags and rebuilt when the flags change, and it carries over from the first
        /// loop into the second.
        /// </summary>
        private void drawAnnotations(Graphics g, RectangleF graphArea, Axis x, Axis y)
        {
            Matrix m = null;
            bool usesAltX = false, usesAltY = false;
            // Returns early when neither this graph nor its parent has any annotations.
            IStackedLineGraph sg = this.Parent as IStackedLineGraph;

            //Return if no local or global annotations exist
            if ((annotations == null || annotations.Count <= 0) &&
                (sg == null || sg.Annotations == null || sg.Annotations.Count <= 0))
                return;

            if (annotations != null) foreach (IGraphAnnotation a in annotations)
            {
                // m == null forces a build for the first annotation. After that, only a change in
                // UseAltX or UseAltY rebuilds.
                if (m == null || a.UseAltX != usesAltX || a.UseAltY != usesAltY)
                {
                    if (m != null)
                        m.Dispose();
                    usesAltX = a.UseAltX;
                    usesAltY = a.UseAltY;
                    m = this.GetTransform(graphArea,
                        usesAltX ? AxisSide.Secondary : AxisSide.Primary,
                        usesAltY ? AxisSide.Secondary : AxisSide.Primary);
                }

                // A null transform means that side combination has an empty or inverted axis
                // range, so the annotation is skipped.
                if (m == null) continue;
                a.Draw(g, m, x, y);
            }

            // Parent-level annotations are drawn in this graph's area using this graph's axes.
            if (sg != null && sg.Annotations != null) foreach (IGraphAnnotation a in sg.Annotations)
                {
                    if (m == null || a.UseAltX != usesAltX || a.UseAltY != usesAltY)
                    {
                        if (m != null)
                            m.Dispose();
                        usesAltX = a.UseAltX;
                        usesAltY = a.UseAltY;
                        m = this.GetTransform(graphArea,
                            usesAltX ? AxisSide.Secondary : AxisSide.Primary,
                            usesAltY ? AxisSide.Secondary : AxisSide.Primary);
                    }

                    if (m == null) continue;
                    a.Draw(g, m, x, y);
                }
            // Releases whichever transform is still held when both loops finish.
            if (m != null)
                m.Dispose();
        }

        /// <summary>
        /// Offset version of drawAnnotations. It uses only this graph's annotations, and each
        /// transform is shifted by the offsets matching that annotation's axis sides.
        /// </summary>
        private void drawAnnotationsOffset(Graphics g, RectangleF graphArea, SizeF priOfs, SizeF altOfs)
        {
            Matrix m = null;
            bool usesAltX = false, usesAltY = false;

            //Use local annotations only, not the highest
            //parent's global annotations.
            if (annotations == null || annotations.Count <= 0)
                return;

            foreach (IGraphAnnotation a in annotations)
            {
                if (m == null || a.UseAltX != usesAltX || a.UseAltY != usesAltY)
                {
                    if (m != null)
                        m.Dispose();
                    usesAltX = a.UseAltX;
                    usesAltY = a.UseAltY;

                    // Picks the shift for each axis independently. Example: UseAltX true and
                    // UseAltY false give (altOfs.Width, priOfs.Height).
                    SizeF offSet = new SizeF(usesAltX ? altOfs.Width : priOfs.Width,
                        usesAltY ? altOfs.Height : priOfs.Height);

                    m = this.GetTransformOffset(graphArea,
                        usesAltX ? AxisSide.Secondary : AxisSide.Primary,
                        usesAltY ? AxisSide.Secondary : AxisSide.Primary,
                        offSet);
                }

                if (m == null) continue;

                // Unlike drawAnnotations, the reference axes are always this graph's primary axes.
                a.Draw(g, m, this.XAxis, YAxis);
            }

            if (m != null)
                m.Dispose();
        }
        #endregion
        #region Listeners/Control Event Handler

        /// <summary>
        /// Scales the axes so that they cover the data range of all series.
        /// </summary>
        public override void AutoScale()
        {
            // Both ranges start empty, so unions with series ranges define them.
            AxisRange xRange = AxisRange.Empty();
            AxisRange yRange = AxisRange.Empty();
            CancelEventArgs cancelArgs = new CancelEventArgs();

            // Notify objects that change to ranges will occur
            this.OnAutoScaling(cancelArgs);
            // A listener on OnAutoScaling can cancel, which leaves all axes unchanged.
            if (cancelArgs.Cancel) return;

            // AutoScaleCore fills the two X ranges and applies the Y ranges itself.
            this.AutoScaleCore(ref xRange, ref yRange);

            xRange.ApplyTo(this.XAxis);
            // The local yRange was passed as AutoScaleCore's altXRange argument, so it holds the
            // alternate X range and is applied to AltXAxis.
            yRange.ApplyTo(this.AltXAxis);

            base.AutoScale();
        }

        /// <summary>
        /// Adds each non-empty series' data ranges into the accumulators for the axes it uses. The
        /// caller's ranges are extended rather than replaced, so values passed in are kept.
        /// </summary>
        public void GetAutoScaleRange(
            ref AxisRange xRange, ref AxisRange altXRange,
            ref AxisRange yRange, ref AxisRange altYRange)
        {
            foreach (GraphLineSeries cs in _graphLines)
            {
                // A series with no points adds nothing to any range.
                if (cs.Count == 0) continue;

                if (cs.UseAltX)
                    altXRange = altXRange.Union(cs.XRange);
                else
                    xRange = xRange.Union(cs.XRange);

                // A NaN MinY means the series has no usable Y value, so only its X range counts.
                if (!float.IsNaN(cs.MinY))
                {
                    if (cs.UseAltY)
                        altYRange = altYRange.Union(cs.YRange);
                    else
                        yRange = yRange.Union(cs.YRange);
                }
            }
        }

        /// <summary>
        /// Returns the X ranges to the caller instead of applying them. The Y ranges are collected
        /// from scratch, normalized and applied to this graph's Y axes here.
        /// </summary>
        internal void AutoScaleCore(ref AxisRange xRange, ref AxisRange altXRange)
        {
            AxisRange yRange = AxisRange.Empty();
            AxisRange altYRange = AxisRange.Empty();

            this.GetAutoScaleRange(ref xRange, ref altXRange, ref yRange, ref altYRange);

            yRange.Normalized().ApplyTo(this.YAxis);
            altYRange.Normalized().ApplyTo(this.AltYAxis);
        }


        /// <summary>
        /// Called to sort the line list after a line is added or removed.
        /// </summary>
        public void SortLines()
        {
            // After sorting, the data is marked invalid and the control repainted.
            this.GraphLines.Sort();

            this.DataIsValid = false;
            this.Invalidate();
        }
        #endregion
        #region Utility functions

        #region Code for transforming points and finding closest points
        /// <summary>
        /// Gets the transform to matrix to use based on the given graphics area.
        /// </summary>
        /// <param name="graphArea">The graph area.</param>
        /// <returns></returns>
        internal Matrix GetTransform(RectangleF graphArea)
        {
            // Primary X and primary Y, with no offset.
            return this.GetTransform(graphArea, AxisSide.Primary, AxisSide.Primary);
        }

        /// <summary>
        /// Gets the transform to matrix to use based on the given graphics area.
        /// </summary>
        /// <param name="graphArea">The graph area.</param>
        /// <returns></returns>
        internal Matrix GetTransform(RectangleF graphArea, AxisSide xSide, AxisSide ySide)
        {
            // The zero offset maps the axes' current ranges.
            return this.GetTransformOffset(graphArea, xSide, ySide, new SizeF(0, 0));
        }

        /// <summary>
        /// Gets the transform to matrix to use based on the given graphics area.
        /// </summary>
        /// <param name="graphArea">The graph area.</param>
        /// <returns></returns>
        internal Matrix GetTransformOffset(RectangleF graphArea, AxisSide xSide, AxisSide ySide, SizeF offset)
        {
            // Chooses the range of the requested side for each axis.
            float minX, maxX;

            if (xSide == AxisSide.Primary)
            {
                minX = this.XAxis.Min;
                maxX = this.XAxis.Max;
            }
            else
            {
                minX = this.AltXAxis.Min;
                maxX = this.AltXAxis.Max;
            }

            float minY, maxY;

            if (ySide == AxisSide.Primary)
            {
                minY = this.YAxis.Min;
                maxY = this.YAxis.Max;
            }
            else
            {
                minY = this.AltYAxis.Min;
                maxY = this.AltYAxis.Max;
            }

            // Returns null for an empty or inverted range, which would otherwise divide by zero or
            // flip the scale. Callers test for null.
            if (minX >= maxX || minY >= maxY)
                return null;


            // Adding the offset shifts the displayed window, so the same data lands further along
            // the axis.
            minX += offset.Width;
            maxX += offset.Width;
            minY += offset.Height;
            maxY += offset.Height;

            float xGain, yGain;

            // X vertical, normal mode: X runs downward from the top and Y runs rightward from the
            // left. In the Matrix arguments (m11, m12, m21, m22, dx, dy), x' = yGain·y + dx and y'
            // = xGain·x + dy.
            if (this.XAxisVertical && !ElevationMode)
            {
                xGain = graphArea.Height / (maxX - minX);
                yGain = graphArea.Width / (maxY - minY);
                return new Matrix(0, xGain, yGain, 0,
                                   graphArea.Left - minY * yGain,
                                   graphArea.Top - minX * xGain);
            }
            else if (this.XAxisVertical && ElevationMode)
            {
                // X vertical, elevation mode: the negative m12 makes X grow upward from the
                // bottom, y' = Bottom − (x − minX)·xGain.
                xGain = graphArea.Height / (maxX - minX);
                yGain = graphArea.Width / (maxY - minY);
                return new Matrix(0, -xGain, yGain, 0,
                                   graphArea.Left - minY * yGain,
                                   graphArea.Bottom + minX * xGain);
            }
            else if (!ElevationMode)
            {
                // X horizontal, normal mode: x' = Left + (x − minX)·xGain and y' = Bottom − (y −
                // minY)·yGain. Example: area (40,10,400,200), X 0–100, Y 0–50 give gains of 4, so
                // point (25,10) maps to (140,170).
                xGain = graphArea.Width / (maxX - minX);
                yGain = graphArea.Height / (maxY - minY);
                return new Matrix(xGain, 0, 0, -yGain,
                                   graphArea.Left - minX * xGain,
                                   graphArea.Bottom + minY * yGain);
            }
            else
            {
                // X horizontal, elevation mode: X grows leftward from the right edge, x' = Right −
                // (x − minX)·xGain, and Y still grows upward.
                xGain = graphArea.Width / (maxX - minX);
                yGain = graphArea.Height / (maxY - minY);
                return new Matrix(-xGain, 0, 0, -yGain,
                                   graphArea.Right + minX * xGain,
                                   graphArea.Bottom + minY * yGain);
            }
        }

        /// <summary>
        /// Finds the nearest point in the given defined
        /// radius and range.Gets the graph point nearest the specified
        /// mouse location
        /// </summary>
        /// <param name="mouseLoc">Mouse location</param>
        /// <param name="graphArea">Bounding rectangle which the graph area should surround.</param>
        /// <returns>The series holding the nearest graph point to the mouse location,
        /// or null if no point lies within the radius</returns>
        public GraphLineSeries FindNearestPointInRange(Point mouseLoc, int radius,
                                    RectangleF graphArea, out PointF nearestPointOut, out PointF priPointOut, out PointF altPointOut)
        {
            // Remembers the closest point found so far across all series. retSeries stays null
            // when nothing falls within the radius.
            GraphLineSeries retSeries = null;
            PointF[] p = new PointF[] { new PointF(0, 0) };
            PointF nearestPoint = new PointF(0, 0);
            float nearestDist = float.MaxValue;
            // 0 means primary X and primary Y. The transform built at the next step already
            // matches that type, so leading primary series reuse it.
            int prevType = 0;
            Matrix m = this.GetTransform(graphArea, AxisSide.Secondary, AxisSide.Secondary);
            Matrix mInv;

            // First computes the mouse location in alt-alt graph units for altPointOut; this
            // becomes (0,0) when that transform is null.
            if (m == null)
                altPointOut = new PointF(0, 0);
            else
            {
                mInv = m.Clone();
                mInv.Invert();
                p[0] = new PointF(mouseLoc.X, mouseLoc.Y);
                mInv.TransformPoints(p);
                altPointOut = p[0];
                m.Dispose();
                mInv.Dispose();
            }

            // Then computes the mouse location in primary graph units for priPointOut. The matrix
            // kept here is reused for type-0 series.
            m = this.GetTransform(graphArea);
            if (m == null)
            {
                priPointOut = new PointF(0, 0);
                // With no primary transform, an identity inverse is kept so mInv is never null.
                // Type-0 series are then skipped by the m == null test.
                mInv = new Matrix(1f, 0f, 0f, 1f, 0f, 0f);
            }
            else
            {
                mInv = m.Clone();
                mInv.Invert();
                p[0] = new PointF(mouseLoc.X, mouseLoc.Y);
                mInv.TransformPoints(p);
                priPointOut = p[0];
            }

            foreach (GraphLineSeries cs in this.GraphLines)
            {
                // Encodes the axis combination as bits, 1 for alt X and 2 for alt Y. Example: alt
                // Y only gives 2.
                int seriesType = (cs.UseAltX ? 1 : 0) | (cs.UseAltY ? 2 : 0);

                // Transforms are rebuilt only when the combination changes, so consecutive series
                // on the same axes share one pair.
                if (seriesType != prevType)
                {
                    if (m != null) m.Dispose();
                    if (mInv != null) mInv.Dispose();

                    m = this.GetTransform(graphArea,
                                          cs.UseAltX ? AxisSide.Secondary : AxisSide.Primary,
                                          cs.UseAltY ? AxisSide.Secondary : AxisSide.Primary);
                    // If this combination's transform is null, the series is skipped.
                    if (m == null)
                        continue;

                    mInv = m.Clone();
                    mInv.Invert();
                    prevType = seriesType;
                }
                else if (m == null) continue;

                // Types 0 and 3 reuse the mouse points computed at the top. The mixed types
                // convert the mouse location through this series' inverse transform.
                PointF adjMouseLoc;

                //Adjust for mouse location depending on desired alt x/y axes
                if (prevType == 0)
                {
                    adjMouseLoc = priPointOut;
                }
                else if (prevType == 3)
                {
                    adjMouseLoc = altPointOut;
                }
                else
                {
                    p[0] = new PointF(mouseLoc.X, mouseLoc.Y);
                    mInv.TransformPoints(p);
                    adjMouseLoc = p[0];
                }

                //Only look in the graph area
                p[0] = new PointF(radius, radius);
                // The pixel radius is mapped as a vector to get half-extents in graph units.
                // Absolute values are needed because the inverse may flip an axis. Example: gains
                // of 4 and radius 3 give 0.75 in each direction.
                mInv.TransformVectors(p);
                p[0].X = Math.Abs(p[0].X);
                p[0].Y = Math.Abs(p[0].Y);
                RectangleF mouseRect = new RectangleF(adjMouseLoc.X - p[0].X, adjMouseLoc.Y - p[0].Y,
                                                 2 * p[0].X, 2 * p[0].Y);

                int start, end;

                // In elevation mode the X interval is mapped through Elevation − x before
                // searching, with the bounds swapped so the lower one comes first.
                if (cs.ElevationMode)
                    cs.FindRange(cs.Elevation - mouseRect.Right, cs.Elevation - mouseRect.Left, out start, out end);
                else
                    cs.FindRange(mouseRect.Left, mouseRect.Right, out start, out end);

                // A negative start means FindRange found no index. Both start and end are
                // inclusive.
                if (start >= 0) for (int c = start; c <= end; c++)
                    {
                        PointF pCur = cs.GetPoint(c);

                        // The rectangle test also bounds Y. The distance is then measured in
                        // pixels by mapping the difference vector forward, so X and Y are compared
                        // at screen scale.
                        if (mouseRect.Contains(pCur))
                        {
                            p[0] = new PointF(adjMouseLoc.X - pCur.X, adjMouseLoc.Y - pCur.Y);
                            m.TransformVectors(p);
                            float dist = (float)Math.Sqrt(Math.Pow(p[0].X, 2) + Math.Pow(p[0].Y, 2));

                            // The strict comparison means a tie keeps the earlier series or point.
                            if (dist < nearestDist)
                            {
                                nearestDist = dist;
                                nearestPoint = pCur;
                                retSeries = cs;
                            }
                        }
                    }
            }

            nearestPointOut = nearestPoint;
            return retSeries;
        }
        #endregion

        /// <summary>
        /// Called to update the recommended minimum margin size.  This should
        /// be called when fonts are changed.
        /// </summary>
        protected override void UpdateRecommendedMargins()
        {
            // pointsX is measured from the control font before the page unit is switched to
            // pixels.
            Graphics g = this.CreateGraphics();
            float pointsX = g.GetHalfXHeight(this.Font);
            g.PageUnit = GraphicsUnit.Pixel;

            // The margin is the largest of: half of pointsX (or 2 when neither side axis is
            // visible), and half the estimated label length of the top and bottom axes (2 for a
            // hidden one). It is then stored in units of pointsX. Example: pointsX 6, a visible
            // left axis giving 3, a top estimate of 40 giving 20 and a hidden bottom axis giving 2
            // produce 20/6 ≈ 3.33.
            float thick = _leftAxis.Visible || _rightAxis.Visible ? pointsX / 2 : 2;
            float tmpThick = _topAxis.Visible ? _topAxis.EstimateMaxLabelLength(g) / 2 : 2;
            thick = tmpThick > thick ? tmpThick : thick;
            tmpThick = _bottomAxis.Visible ? _bottomAxis.EstimateMaxLabelLength(g) / 2 : 2;
            thick = tmpThick > thick ? tmpThick : thick;
            this.SetRecommendedMargin(thick / pointsX);
        }

        #endregion
        #region Internal functions

        #region Point transform helper functions
        /// <summary>
        /// Converts the specified mouse location into graph coordinates.
        /// </summary>
        /// <param name="loc">Mouse location</param>
        /// <returns>The mouse location in graph coordinates</returns>
        internal PointF MouseLocToGraphPoint(Point loc)
        {
            return MouseLocToGraphPoint(loc, AxisSide.Primary, AxisSide.Primary);
        }

        internal PointF MouseLocToGraphPoint(Point loc, AxisSide xSide, AxisSide ySide)
        {
            // Get the graph area
            Rectangle graphArea = this.GraphArea;
            // GraphArea builds and measures a Graphics object on each call, so this overload costs
            // a layout pass.
            RectangleF graphArea2 = new RectangleF(graphArea.X, graphArea.Y, graphArea.Width, graphArea.Height);

            return MouseLocToGraphPoint(loc, xSide, ySide, graphArea2);
        }

        /// <summary>
        /// Inverts the value-to-pixel transform, so the result is in the graph units of the chosen
        /// axis sides.
        /// </summary>
        internal PointF MouseLocToGraphPoint(Point loc, AxisSide xSide, AxisSide ySide, RectangleF graphArea)
        {
            PointF[] p = new PointF[1];
            Matrix m = this.GetTransform(graphArea, xSide, ySide);

            p[0] = new PointF(loc.X, loc.Y);
            m.Invert();
            m.TransformPoints(p);
            m.Dispose();

            return p[0];
        }

        /// <summary>
        /// Classifies a client point by testing in order: the plot area, a series point within 3
        /// pixels, then the left, right, top and bottom axis strips, and finally None.
        /// </summary>
        protected override GraphContext GetContext(Point loc)
        {
            Graphics g = this.CreateGraphics();
            GraphContext toRet = new GraphContext(loc);

            g.PageUnit = GraphicsUnit.Pixel;

            RectangleF graphArea = this.calcGraphArea(g, new RectangleF(this.ClientRectangle.X, this.ClientRectangle.Y,
                                                                         this.ClientRectangle.Width, this.ClientRectangle.Height));

            // Point is completely inside graph area
            if (graphArea.Contains((float)loc.X, (float)loc.Y))
            {
                PointF throwaway;

                // PriPoint and AltPoint receive the mouse location in primary and alt-alt graph
                // units whether or not a series point is hit.
                toRet.ContextObject = this.FindNearestPointInRange(loc, 3,
                    graphArea, out throwaway, out toRet.PriPoint, out toRet.AltPoint);

                if (toRet.ContextObject != null)
                {
                    toRet.ContextType = GraphContextType.GraphLine;
                    toRet.NearestPoint = throwaway;
                }
                else
                {
                    // No point is near enough, so the hit is the empty plot area.
                    toRet.ContextType = GraphContextType.GraphArea;
                    toRet.ContextObject = this;
                }
            }
            // Point is on the left/right axis of the graph
            else
            {
                // For the left side, topRect is the strip level with the plot and middleRect is
                // the same strip at full client height. The code treats an Invalid ContextType as
                // no match and moves on to the next side.
                RectangleF topRect = new RectangleF(this.ClientRectangle.Left, graphArea.Top, graphArea.Left - this.ClientRectangle.Left, graphArea.Height);
                RectangleF middleRect = new RectangleF(topRect.Left, this.ClientRectangle.Top, topRect.Width, this.ClientRectangle.Height);

                Graph.ResolveAxisContext(toRet, this._leftAxis, g, graphArea, topRect, middleRect, this);

                // Point is on the upper/lower access of the graph
                if (GraphContextType.Invalid == toRet.ContextType)
                {
                    // The same pair of strips, moved to the right of the plot.
                    topRect.X = graphArea.Right;
                    topRect.Width = this.ClientRectangle.Right - graphArea.Right;
                    middleRect.X = topRect.X;
                    middleRect.Width = topRect.Width;

                    Graph.ResolveAxisContext(toRet, this._rightAxis, g, graphArea, topRect, middleRect, this);

                    if (GraphContextType.Invalid == toRet.ContextType)
                    {
                        // For the top, topRect spans the plot width above it, and middleRect spans
                        // the full client width at the same height.
                        topRect = new RectangleF(graphArea.Left, this.ClientRectangle.Top, graphArea.Width, graphArea.Top - this.ClientRectangle.Top);
                        middleRect = new RectangleF(this.ClientRectangle.Left, topRect.Top, this.ClientRectangle.Width, topRect.Height);

                        Graph.ResolveAxisContext(toRet, this._topAxis, g, graphArea, topRect, middleRect, this);

                        if (GraphContextType.Invalid == toRet.ContextType)
                        {
                            // Both top rectangles are moved below the plot for the bottom axis.
                            topRect.Y = graphArea.Bottom;
                            topRect.Height = this.ClientRectangle.Bottom - graphArea.Bottom;
                            middleRect.Y = topRect.Y;
                            middleRect.Height = topRect.Height;

                            Graph.ResolveAxisContext(toRet, this._bottomAxis, g, graphArea, topRect, middleRect, this);

                            // Point is somewhere else
                            if (GraphContextType.Invalid == toRet.ContextType)
                            {
                                // Outside the plot and all four axis strips.
                                toRet.ContextType = GraphContextType.None;
                                toRet.ContextObject = this;
                            }
                        }
                    }
                }
            }

            g.Dispose();

            return toRet;
        }
        #endregion
        #region Buffer-related functions
        #region Buffer collection/drawing functions

        /// <summary>
        /// Fills the whole surface through an infinite region with a brush whose ARGB components
        /// are all zero, so no bounds have to be computed.
        /// </summary>
        private void clearTransparent(Graphics g)
        {
            SolidBrush sb = new SolidBrush(Color.FromArgb(0, 0, 0, 0));

            Region r = new Region();
            r.MakeInfinite();

            g.FillRegion(sb, r);

            sb.Dispose();
        }

        /// <summary>
        /// Renders each series into its own bitmap for offset drawing. It skips all work while
        /// bufsValid is set, releases any old buffers, and sizes each new bitmap through
        /// calcBufDimensions using the graph's screen position.
        /// </summary>
        internal void buildSeriesBuffers(Rectangle graphArea)
        {
            if (bufsValid) return;

            // The size comes from graphArea here; the position is replaced with screen coordinates
            // below.
            Rectangle screenArea = new Rectangle(0, 0, graphArea.Width, graphArea.Height);

            // With no lines, bufs becomes null and DrawGraphOffset draws only the background and
            // grid.
            if (this._graphLines.Count == 0)
            {
                this.bufs = null;
                this.bufsValid = true;
                return;
            }

            if (bufs != null)
                foreach (drawBuffer b in bufs)
                    if (b != null)
                        b.Dispose();

            // One slot per line, so the indices match _graphLines.
            bufs = new drawBuffer[this._graphLines.Count];

            {
                StackedLineGraph p = this.Parent as StackedLineGraph;
                Point screenLoc;

                // A child's graph area is in its parent's client coordinates (see GraphArea), so
                // it is converted to screen coordinates through the parent.
                if (p == null)
                    screenLoc = this.PointToScreen(new Point(graphArea.X, graphArea.Y));
                else
                    screenLoc = p.PointToScreen(new Point(graphArea.X, graphArea.Y));

                screenArea.X = screenLoc.X;
                screenArea.Y = screenLoc.Y;
            }

            for (int z = 0; z < this._graphLines.Count; z++)
            {
                GraphLineSeries cs = (GraphLineSeries)this._graphLines[z];

                // Hidden, empty or NaN-Y series get a null slot, which DrawGraphOffset skips.
                if (!cs.Visible || cs.Count == 0 || float.IsNaN(cs.MinY))
                {
                    bufs[z] = null;
                    continue;
                }

                // Starts from the data's bounding box in graph units.
                RectangleF drawArea = new RectangleF(
                    cs.MinX, cs.MinY, 0, 0);
                drawArea.Width = cs.MaxX - drawArea.X;
                drawArea.Height = cs.MaxY - drawArea.Y;

                // A visible fill grows the box to include the baseline. Example: data Y 5–20 with
                // baseline 0 becomes Y 0, height 20; with baseline 30 it becomes Y 5, height 25.
                if (cs.FillVisible)
                {
                    if (cs.FillBaseline < drawArea.Y)
                    {
                        drawArea.Height = drawArea.Height + drawArea.Y - cs.FillBaseline;
                        drawArea.Y = cs.FillBaseline;
                    }
                    else if (cs.FillBaseline > drawArea.Y + drawArea.Height)
                    {
                        drawArea.Height = drawArea.Height +
                            cs.FillBaseline - (drawArea.Y + drawArea.Height);
                    }
                }

                Axis xAxis = cs.UseAltX ? this.AltXAxis : this.XAxis;
                Axis yAxis = cs.UseAltY ? AltYAxis : YAxis;

                // The window the axes currently show, used to place a capped buffer around it.
                RectangleF viewArea = new RectangleF(xAxis.Min, yAxis.Min,
                    xAxis.Range, yAxis.Range);

                // A transform for the whole graph area. calcBufDimensions disposes it and returns,
                // through the same reference, a transform into the buffer's own pixels.
                Matrix m = this.GetTransform(graphArea, xAxis.Side, yAxis.Side);
                Size d = calcBufDimensions(viewArea, screenArea, ref m, ref drawArea);

                // The buffer takes ownership of the replacement matrix.
                bufs[z] = new drawBuffer(d, drawArea, cs, m);

                Graphics dataG = Graphics.FromImage(bufs[z].screenBuf);
                dataG.PageUnit = GraphicsUnit.Pixel;

                this.clearTransparent(dataG);

                // The series is drawn from the extended area's left to right X, with
                // drawArea.Bottom (its largest Y, since the height is positive) as the last
                // argument.
                cs.Draw(dataG, m, drawArea.Left, drawArea.Right, drawArea.Bottom);
                dataG.Dispose();
            }

            // Marked valid only after every slot is filled, so a failure part way through leaves a
            // rebuild pending.
            this.bufsValid = true;
        }

        /// <summary>
        /// FileMode.Create creates the file or overwrites an existing one before the PNG is
        /// written.
        /// </summary>
        private void writeBmpToPng(string filename, Bitmap bmp)
        {
            FileStream fs = new FileStream(filename, FileMode.Create);
            bmp.Save(fs, ImageFormat.Png);
        }
        #endregion

        /// <summary>
        /// Builds the buffers associated with this graph. These buffers
        /// are required in the course of drawing a graph with a scroll offset.
        /// </summary>
        protected override void InitDrawOffset()
        {
            // Buffers are built for the current graph area, ahead of the offset draws that use
            // them.
            this.buildSeriesBuffers(GraphArea);
        }

        IStackedLineGraph IXYGraph.Parent
        {
            get { return this.Parent as IStackedLineGraph; }
        }

        public ColumnDisplayType DisplayType
        {
            get
            {
                // The type test runs on the runtime object, so these subclasses report their own
                // display type and every other instance reports Standard.
                if (this is SingleImageDisplay)
                {
                    return ColumnDisplayType.OipSingleImageDisplay;
                }
                else if (this is MultiImageDisplay)
                {
                    return ColumnDisplayType.OipMultiImageDisplay;
                }

                return ColumnDisplayType.Standard;
            }
        }

        /// <summary>
        /// Finishes the multi-graph drawing mode.
        /// </summary>
        internal override void FinishDrawOffset()
        {
            // Releases every buffer and clears bufsValid, so the next offset draw starts from
            // fresh buffers.
            if (bufs != null)
            {
                foreach (drawBuffer db in bufs)
                    if (db != null)
                        db.Dispose();

                bufs = null;
                bufsValid = false;
            }
        }

        /// <summary>
        /// Computes the pixel size of a series buffer. The data area is converted to pixels with a
        /// 10-pixel margin and centred on the data. The size is capped relative to the screen, and
        /// a capped span is repositioned around the view. The buffer origin is then nudged so the
        /// view origin sits on a whole pixel. Finally xform is replaced with a transform whose
        /// translation puts the buffer area at the bitmap corner.
        /// </summary>
        Size calcBufDimensions(RectangleF viewArea, Rectangle screenArea,
                                ref Matrix xform, ref RectangleF bufArea)
        {
            PointF[] pt = new PointF[1];
            Matrix mInv = xform.Clone();
            Size monitor = SystemInformation.PrimaryMonitorSize;
            Size oldBufSize;

            mInv.Invert();

            //Convert the bufArea into pixels, and then add a 10-pixel margin
            pt[0] = new PointF(bufArea.Width, bufArea.Height);
            // TransformVectors ignores translation, so this yields only the pixel extent, which is
            // possibly negative on flipped axes.
            xform.TransformVectors(pt);

            Size newBufSize = new Size(
                (int)Math.Ceiling(Math.Abs(pt[0].X)),
                (int)Math.Ceiling(Math.Abs(pt[0].Y)));

            // The 10-pixel margin is split evenly around the data by the centring below.
            newBufSize.Width += 10;
            newBufSize.Height += 10;

            pt[0] = new PointF(newBufSize.Width, newBufSize.Height);
            mInv.TransformVectors(pt);
            pt[0].X = Math.Abs(pt[0].X);
            pt[0].Y = Math.Abs(pt[0].Y);

            // Centres the enlarged area on the data. Example: 100 units at xGain 4 become 400 + 10
            // = 410 px, or 102.5 units, so X moves back by 1.25.
            RectangleF newBufArea = new RectangleF(
                bufArea.X - (pt[0].X - bufArea.Width) / 2,
                bufArea.Y - (pt[0].Y - bufArea.Height) / 2,
                pt[0].X, pt[0].Y);

            // The cap is the view span plus the screen distance to the view's far edge, plus the
            // remaining monitor length beyond the view's near edge. Example: view x 100, width
            // 400, monitor 1920 give 400 + 500 + 1820 = 2720.
            oldBufSize = new Size(screenArea.Width + screenArea.Right + (monitor.Width - screenArea.Left),
                                    screenArea.Height + screenArea.Bottom + (monitor.Height - screenArea.Top));

            if (newBufSize.Width > oldBufSize.Width || newBufSize.Height > oldBufSize.Height)
            {
                if (newBufSize.Width > oldBufSize.Width)
                    newBufSize.Width = oldBufSize.Width;
                if (newBufSize.Height > oldBufSize.Height)
                    newBufSize.Height = oldBufSize.Height;

                // Converts the capped pixel size back to graph units for the repositioning below.
                pt[0] = new PointF(newBufSize.Width, newBufSize.Height);
                mInv.TransformVectors(pt);
                pt[0].X = Math.Abs(pt[0].X);
                pt[0].Y = Math.Abs(pt[0].Y);

                // With X vertical, bitmap width follows Y data and bitmap height follows X data. A
                // capped width therefore repositions the Y span, and a capped height repositions
                // the X span.
                if (this.XAxisVertical)
                {
                    if (newBufSize.Width == oldBufSize.Width)
                    {
                        newBufArea.Y = this.repositionCoord(
                            new PixelSpan(screenArea.X, screenArea.Width), new GraphSpan(viewArea.Y, viewArea.Height),
                            new GraphSpan(newBufArea.Y, newBufArea.Height),
                            pt[0].Y, monitor.Width, false);
                        newBufArea.Height = pt[0].Y;
                    }
                    if (newBufSize.Height == oldBufSize.Height)
                    {
                        newBufArea.X = this.repositionCoord(
                            new PixelSpan(screenArea.Y, screenArea.Height), new GraphSpan(viewArea.X, viewArea.Width),
                            new GraphSpan(newBufArea.X, newBufArea.Width),
                            pt[0].X, monitor.Height, this.ElevationMode);
                        newBufArea.Width = pt[0].X;
                    }
                }
                else
                {
                    if (newBufSize.Width == oldBufSize.Width)
                    {
                        newBufArea.X = this.repositionCoord(
                            new PixelSpan(screenArea.X, screenArea.Width), new GraphSpan(viewArea.X, viewArea.Width),
                            new GraphSpan(newBufArea.X, newBufArea.Width),
                            pt[0].X, monitor.Width, this.ElevationMode);
                        newBufArea.Width = pt[0].X;
                    }
                    if (newBufSize.Height == oldBufSize.Height)
                    {
                        newBufArea.Y = this.repositionCoord(
                            new PixelSpan(screenArea.Y, screenArea.Height), new GraphSpan(viewArea.Y, viewArea.Height),
                            new GraphSpan(newBufArea.Y, newBufArea.Height),
                            pt[0].Y, monitor.Height, true);
                        newBufArea.Height = pt[0].Y;
                    }
                }
            }

            // Measures the distance from buffer origin to view origin in pixels, rounds it, and
            // converts it back. Moving the origin by the rounding difference makes the blit land
            // on whole pixels. Example: 10.3 units at gain 2 is 20.6 px, rounded to 21 px, or 10.5
            // units, so X moves by −0.2.
            pt[0].X = viewArea.X - (newBufArea.X);
            pt[0].Y = viewArea.Y - (newBufArea.Y);
            xform.TransformVectors(pt);
            pt[0].X = (float)Math.Round(pt[0].X);
            pt[0].Y = (float)Math.Round(pt[0].Y);
            mInv.TransformVectors(pt);

            newBufArea.X -= (pt[0].X - (viewArea.X - newBufArea.X));
            newBufArea.Y -= (pt[0].Y - (viewArea.Y - newBufArea.Y));

            // Elements holds (m11, m12, m21, m22, dx, dy). The scale is kept and only the
            // translation is rebuilt for the buffer.
            float[] els = xform.Elements;

            // The incoming matrix is disposed here. The caller receives a new one through the ref
            // parameter.
            xform.Dispose();

            if (this.XAxisVertical)
            {
                if (!ElevationMode)
                {
                    // X vertical, normal: pixel x = (y − bufY)·m21 and pixel y = (x − bufX)·m12,
                    // so the buffer area's origin maps to pixel (0,0).
                    els[4] = -newBufArea.Y * els[2];
                    els[5] = -newBufArea.X * els[1];
                }
                else
                {
                    els[4] = -newBufArea.Y * els[2];
                    // Because m12 is negative, X counts up from the bottom row: y' = H − (x −
                    // bufX)·xGain.
                    els[5] = newBufSize.Height - newBufArea.X * els[1];
                }
            }
            else
            {
                if (!ElevationMode)
                {
                    els[4] = -newBufArea.X * els[0];
                    // m22 is negative, so the buffer's lowest Y lands on the bottom row: y' = H −
                    // (y − bufY)·yGain.
                    els[5] = newBufSize.Height - newBufArea.Y * els[3];
                }
                else
                {
                    // In elevation mode X also runs leftward from the right column: x' = W − (x −
                    // bufX)·xGain.
                    els[4] = newBufSize.Width - newBufArea.X * els[0];
                    els[5] = newBufSize.Height - newBufArea.Y * els[3];
                }
            }

            xform = new Matrix(els[0], els[1], els[2], els[3], els[4], els[5]);
            // The adjusted area is returned through the ref so the buffer records what it actually
            // covers.
            bufArea = newBufArea;
            mInv.Dispose();

            return newBufSize;
        }

        /// <summary>
        /// Places a capped buffer span along one axis. The screen distance beyond the view is
        /// converted to graph units using the view's units per pixel. The span is then started that
        /// far before the view start, minus one view length, and kept inside the uncapped span.
        /// </summary>
        float repositionCoord(PixelSpan viewPix, GraphSpan viewGrph, GraphSpan oldBufGrph,
                                float newLen, int screenLen, bool reverse)
        {
            // reverse measures from the screen start to the view start, and otherwise from the
            // view end to screenLen. Example: view pixels 100 + 400, screen 1920, view 50 + 100
            // units, not reversed: (1920 − 500) × 0.25 = 355.
            float scrnOfs = ((reverse ? viewPix.Start : screenLen - viewPix.End) *
                (viewGrph.Length / viewPix.Length));
            // Continuing the example: prevEnd = 50 − 100 − 355 = −405.
            float prevEnd = viewGrph.Start - (viewGrph.Length + scrnOfs);

            // A start beyond the uncapped span's start is used unless the new length would run
            // past its end, in which case the span is pulled back to end there. Otherwise the
            // uncapped start is kept, so −405 against a start of 0 returns 0.
            if (prevEnd > oldBufGrph.Start)
            {
                if ((prevEnd + newLen) > oldBufGrph.End)
                    return oldBufGrph.End - newLen;
                else
                    return prevEnd;
            }
            else
                return oldBufGrph.Start;
        }
        #endregion
        #region Singleline specific logarithmic/elevating

        /// <summary>
        /// Parent must be a StackedLineGraph, because the casts throw otherwise. Calling with the
        /// current state does nothing. The stack itself becomes logarithmic only when it is a
        /// cross-section graph.
        /// </summary>
        public void LogSwitcher(bool check)
        {
            if (check == this.Logarithmic) return;
            ((StackedLineGraph)Parent).Logarithmic = check
                && ((StackedLineGraph)Parent).IsCrossSectGraph;
            this.Logarithmic = check;

            // Rewrites every stored value in place. Switching on applies log10 and maps 0 to −2;
            // switching off applies 10^v and maps −2 back to 0. Example: 100 becomes 2 and back
            // 100, while 0 becomes −2 and back 0; an original 0.01 also comes back as 0.
            for (int n = this._graphLines.Count, i = 0; i < n; i++)
            {
                // Values are copied out first because the series is cleared and refilled. Keys
                // stay the same, so the re-adds cannot collide.
                KeyValuePair<float, float>[] temp =
                    new KeyValuePair<float, float>[this._graphLines[i].Count];
                int j = 0;
                foreach (KeyValuePair<float, float> kv in this._graphLines[i])
                {
                    if (check)
                        temp[j] =
                            new KeyValuePair<float, float>(kv.Key,
                                kv.Value == 0 ? -2 : (float)Math.Log10(kv.Value));
                    else
                        temp[j] =
                            new KeyValuePair<float, float>(kv.Key,
                                kv.Value == -2 ? 0 : (float)Math.Pow(10, kv.Value));
                    j++;
                }
                this._graphLines[i].Clear();

                foreach (KeyValuePair<float, float> kv in temp)
                    ((IDictionary<float, float>)this._graphLines[i]).Add(kv.Key, kv.Value);
            }

            if (check)
            {
                // Log mode fixes precision at 0 decimals. Switching off restores automatic
                // precision and leaves Precision as set.
                _yAxis.Precision = 0;
                _yAxis.UsesAutoPrecision = false;
                _altYAxis.Precision = 0;
                _altYAxis.UsesAutoPrecision = false;
            }
            else
            {
                _yAxis.UsesAutoPrecision = true;
                _altYAxis.UsesAutoPrecision = true;
            }

            _yAxis.BuildTitle();
            // After both titles are rebuilt, the parent stack rescales to the converted values.
            _altYAxis.BuildTitle();
            ((StackedLineGraph)Parent).AutoScale();
        }

        /// <summary>
        /// Sets elevation mode on the parent stack (when there is one) and on this graph, rebuilds
        /// the X axis title, and has the parent rescale. A non-null Parent must be a
        /// StackedLineGraph, or the cast throws.
        /// </summary>
        public void ElevationAdjuster(bool check)
        {
            if (Parent != null)
                ((StackedLineGraph)Parent).ElevationMode = check;

            ElevationMode = check;

            this.XAxis.BuildTitle();
            if(Parent != null)
                ((StackedLineGraph)Parent).AutoScale();
        }
        #endregion
        #endregion


        /// <summary>
        /// These explicit interface members forward to the control's own events, properties and
        /// methods.
        /// </summary>
        event EventHandler IXYGraph.TextChanged
        {
            add { this.TextChanged += value; }
            remove { this.TextChanged -= value; }
        }

        event InvalidateEventHandler IXYGraph.Invalidated
        {
            add { this.Invalidated += value; }
            remove { this.Invalidated -= value; }
        }

        bool JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        event EventHandler JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF.VisibleChanged
        {
            add { this.VisibleChanged += value; }
            remove { this.VisibleChanged -= value; }
        }



        /// <summary>
        /// Runs the delegate through the control's own Invoke.
        /// </summary>
        object CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK.Invoke(Delegate method)
        {
            return this.Invoke(method);
        }

        void CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK.Invalidate()
        {
            this.Invalidate();
        }



        #endregion
        #region Event forwarding

        #endregion

        /// <summary>
        /// A span of whole pixels. End is Start + Length.
        /// </summary>
        private struct PixelSpan
        {
            public int Start, Length;

            public PixelSpan(int a, int b)
            {
                this.Start = a;
                this.Length = b;
            }

            public int End
            {
                get { return this.Start + this.Length; }
            }
        }

        /// <summary>
        /// A span in graph units, used by repositionCoord. End is Start + Length.
        /// </summary>
        private struct GraphSpan
        {
            public float Start, Length;

            public GraphSpan(float a, float b)
            {
                this.Start = a;
                this.Length = b;
            }

            public float End
            {
                get { return this.Start + this.Length; }
            }
        }
    }
}
