/*
 * The shared state and plumbing of the graph base class that its other parts use. Change events
 * keep their delegates in private fields and are raised through ProcessEvent or by calling them
 * directly. DataIsValid guards the buffered drawing: any change clears it and calls Invalidate, so
 * the next paint redraws from scratch. Mouse input works as a small state machine. OnMouseDown
 * picks a drag mode from the mouse mode, the button and what lies under the pointer. The move
 * handlers update cursor, zoom box and pan offsets, OnMouseUp acts on the mode and always resets
 * it, and Escape cancels.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MELTALIO;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// The state and plumbing the other parts of the graph base class share: the change events
    /// behind the On…Changed methods, the paint and drag state, mouse input and the context menu.
    /// </summary>
    public abstract partial class Graph : GraphChild
    {
        /// <summary>
        /// Prefix of a label drawn as a power of ten (log axes).
        /// </summary>
        public const string XML_POWER = "10^";

        #region Change events
        /// <summary>
        /// Backing delegates for the events below; the custom add and remove keep them private, so
        /// only this class raises them.
        /// </summary>
        private EventHandler orientationChangedHandler;
        private EventHandler marginChangedHandler;
        private EventHandler recommendedMarginChangedHandler;
        private EventHandler usesAutoMarginsChangedHandler;
        private EventHandler gridColorChangedHandler;
        private EventHandler gridVisibleChangedHandler;
        private EventHandler gridXSpacingChangedHandler;
        private EventHandler gridYSpacingChangedHandler;
        private EventHandler graphBackColorChangedHandler;
        private EventHandler mouseModeChangedHandler;
        private EventHandler minSizeChangedHandler;
        private EventHandler autoScaledHandler;
        private EventHandler<CancelEventArgs> autoScalingHandler;
        private EventHandler elevationModeChangedHandler;
        private EventHandler logScaleChangedHandler;
        private EventHandler isDraggingChangedHandler;

        public event EventHandler OrientationChanged { add { orientationChangedHandler += value; } remove { orientationChangedHandler -= value; } }
        public event EventHandler MarginChanged { add { marginChangedHandler += value; } remove { marginChangedHandler -= value; } }
        public event EventHandler RecommendedMarginChanged { add { recommendedMarginChangedHandler += value; } remove { recommendedMarginChangedHandler -= value; } }
        public event EventHandler UsesAutoMarginsChanged { add { usesAutoMarginsChangedHandler += value; } remove { usesAutoMarginsChangedHandler -= value; } }
        public event EventHandler GridColorChanged { add { gridColorChangedHandler += value; } remove { gridColorChangedHandler -= value; } }
        public event EventHandler GridVisibleChanged { add { gridVisibleChangedHandler += value; } remove { gridVisibleChangedHandler -= value; } }
        public event EventHandler GridXSpacingChanged { add { gridXSpacingChangedHandler += value; } remove { gridXSpacingChangedHandler -= value; } }
        public event EventHandler GridYSpacingChanged { add { gridYSpacingChangedHandler += value; } remove { gridYSpacingChangedHandler -= value; } }
        public event EventHandler GraphBackColorChanged { add { graphBackColorChangedHandler += value; } remove { graphBackColorChangedHandler -= value; } }
        public event EventHandler MouseModeChanged { add { mouseModeChangedHandler += value; } remove { mouseModeChangedHandler -= value; } }
        public event EventHandler MinSizeChanged { add { minSizeChangedHandler += value; } remove { minSizeChangedHandler -= value; } }
        public event EventHandler AutoScaled { add { autoScaledHandler += value; } remove { autoScaledHandler -= value; } }
        public event EventHandler ElevationModeChanged { add { elevationModeChangedHandler += value; } remove { elevationModeChangedHandler -= value; } }
        public event EventHandler LogScaleChanged { add { logScaleChangedHandler += value; } remove { logScaleChangedHandler -= value; } }
        public event EventHandler IsDraggingChanged { add { isDraggingChangedHandler += value; } remove { isDraggingChangedHandler -= value; } }

        /// <summary>
        /// Events raised while SuspendGraphEvents is in force wait here for ResumeGraphEvents.
        /// </summary>
        private int eventsSuspendCount;
        private readonly List<DelegateArgsPair> queuedEvents = new List<DelegateArgsPair>();
        #endregion

        #region Shared state
        /// <summary>
        /// Read and written through DataIsValid, which also clears graphBufferValid.
        /// </summary>
        private bool dataIsValid;
        private float mMargin;
        private SolidBrush mBackBrush;
        private ContextMenuStrip mContextMenuStrip;
        private GraphContextMenuStrip mGraphContextMenu;
        private FennoroUI.Dragging.DragHandler mDragging;
        private Stack mAnnotationStack;
        private List<IGraphAnnotationMouseCaptureHandler> mAnnotationMouseCaptureHandlers;
        private Rectangle mViewportRect;
        private Rectangle mViewportMouseRect;
        private SizeF mDragPriOffset;
        private SizeF mDragAltOffset;
        /// <summary>
        /// Offsets used while drawing; their setters repaint only while mDrawOffsetOverride is on.
        /// </summary>
        private SizeF mDrawPriOffset;
        private SizeF mDrawAltOffset;
        private SingleLineGraph mSingleLineGraph;
        /// <summary>
        /// Turned on through DrawOffsetOverride when a pan drag starts and off when it ends or
        /// Escape cancels it.
        /// </summary>
        private bool mDrawOffsetOverride;
        private bool mIsDragging;
        private bool logarithmic;
        private bool elevationMode;
        private bool showAnnotations = true;

        private Bitmap graphBuffer;
        private Bitmap screenBuffer;
        /// <summary>
        /// Cleared whenever DataIsValid is set false.
        /// </summary>
        private bool graphBufferValid;
        private SolidBrush backgroundBrush = new SolidBrush(SystemColors.Control);
        private Rectangle dirtyRectangle;
        private bool paintSuspended;
        private bool paintPending;
        private bool animating;
        private SizeF animationOffset;
        private SizeF previousAnimationOffset;
        private SingleLineGraph animationGraph;
        private bool dragCancelled;
        /// <summary>
        /// Reset to empty at the start and end of a pan drag, and set from the context offsets on
        /// each move.
        /// </summary>
        private SizeF dragOffset;
        private SizeF previousDragOffset;
        /// <summary>
        /// Set on a zoom-in release when the box is under 4 pixels wide or tall.
        /// </summary>
        private bool zoomAtPoint;
        /// <summary>
        /// The stacked graph's ActualProportions, copied when a border resize drag starts.
        /// </summary>
        private float[] graphProportions;

        /// <summary>
        /// Area last invalidated for the tooltip; a zero width means nothing is shown.
        /// </summary>
        private Rectangle toolTipBounds;
        private Point toolTipLocation;
        private Rectangle balloonBounds;
        private string balloonText;
        private Point balloonLocation;

        /// <summary>
        /// Hit areas of the stacked graph's paging buttons, tested on a left press.
        /// </summary>
        private Rectangle navNextButtonBounds;
        private Rectangle navPrevButtonBounds;
        private Rectangle navNextRedrawBounds;
        private Rectangle navPrevRedrawBounds;
        private bool navNextHover;
        private bool navPrevHover;

        // Made with the graph: the key handlers (IsInputKey, IsInputChar, ProcessCmdKey) ask it on every key.
        private readonly AxisLabelEditor labelEditor = new AxisLabelEditor();
        /// <summary>
        /// Set by BeginLabelEdit to the axis being edited and to whether its Min or Max label was
        /// clicked.
        /// </summary>
        private object editingObject;
        private GraphContextType editingType;
        private bool editorIsActive;
        #endregion

        /// <summary>
        /// Set while the buffered drawing matches the current axes, lines and settings; a change
        /// clears it and the next paint redraws.
        /// </summary>
        internal virtual bool DataIsValid
        {
            get { return dataIsValid; }
            set
            {
                // Only a false value touches the buffer flag; setting true leaves graphBufferValid
                // as it was.
                dataIsValid = value;
                if (!value) graphBufferValid = false;
            }
        }

        /// <summary>
        /// The Y axis of a single graph; a stack's Y axes belong to its graphs, so it has none.
        /// </summary>
        public virtual Axis YAxis
        {
            get { return null; }
        }

        IGraphAxis IGraphSurface.XAxis
        {
            get { return XAxis; }
        }

        IGraphAxis IGraphSurface.AltXAxis
        {
            get { return AltXAxis; }
        }

        IGraphLineCollection IGraphSurface.GraphLines
        {
            get { return GraphLines; }
        }

        public virtual OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO UserPermissions
        {
            // Created on first read when none is set; assigning null makes the next read create a
            // fresh one.
            get { return overlay ?? (overlay = new OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO()); }
            set { overlay = value; }
        }

        public virtual bool EditorIsActive
        {
            get { return editorIsActive; }
            protected set { editorIsActive = value; }
        }

        public virtual object EditingObject
        {
            get { return editingObject; }
        }

        public virtual GraphContextType EditingType
        {
            get { return editingType; }
        }

        /// <summary>
        /// Log10 display of the Y values; the stacked graph and its graphs share it.
        /// </summary>
        public virtual bool Logarithmic
        {
            get { return logarithmic; }
            set
            {
                // An equal value returns early, so re-setting the value neither redraws nor raises
                // the event.
                if (value == logarithmic) return;
                logarithmic = value;
                // The buffer is marked stale before the event is raised and before the repaint is
                // requested.
                DataIsValid = false;
                if (logScaleChangedHandler != null) ProcessEvent(logScaleChangedHandler, this, EventArgs.Empty);
                Invalidate();
            }
        }

        /// <summary>
        /// Depth shown as elevation (distance below the surface made negative).
        /// </summary>
        public virtual bool ElevationMode
        {
            get { return elevationMode; }
            set
            {
                if (value == elevationMode) return;
                elevationMode = value;
                DataIsValid = false;
                if (elevationModeChangedHandler != null) ProcessEvent(elevationModeChangedHandler, this, EventArgs.Empty);
                Invalidate();
            }
        }

        public bool IsCrossSectGraph { get; set; }
        public bool IsOverlayGraph { get; set; }

        /// <summary>
        /// Whether annotations are drawn with the lines.
        /// </summary>
        public bool ShowAnnotations
        {
            get { return showAnnotations; }
            set
            {
                if (value == showAnnotations) return;
                showAnnotations = value;
                // Unlike Logarithmic and ElevationMode, this raises no change event.
                DataIsValid = false;
                Invalidate();
            }
        }

        public SizeF DrawPriOffset
        {
            get { return mDrawPriOffset; }
            // Outside an active drag the value is only stored and no repaint is asked for.
            set { mDrawPriOffset = value; if (mDrawOffsetOverride) Invalidate(); }
        }

        public SizeF DrawAltOffset
        {
            get { return mDrawAltOffset; }
            set { mDrawAltOffset = value; if (mDrawOffsetOverride) Invalidate(); }
        }

        protected virtual void OnElevationModeChanged()
        {
            // Raises the same event as the ElevationMode setter, for callers that change the mode
            // by other means.
            if (elevationModeChangedHandler != null) ProcessEvent(elevationModeChangedHandler, this, EventArgs.Empty);
        }

        protected virtual void OnLogScaleChanged()
        {
            if (logScaleChangedHandler != null) ProcessEvent(logScaleChangedHandler, this, EventArgs.Empty);
        }

        /// <summary>
        /// What lay under the mouse at the last button press (read by context-menu handlers).
        /// </summary>
        public GraphContext DJPBINBPDDDACIJMDEOIDLPCCAHADFFJMELM
        {
            get { return currentContext; }
        }

        /// <summary>
        /// The axis the stack keeps in step with its X axis (its alternate X axis).
        /// </summary>
        protected Axis LinkedXAxis
        {
            get { return AltXAxis; }
        }

        /// <summary>
        /// Has the EventHandler signature so it can be attached to an event; it marks the drawing
        /// stale and repaints.
        /// </summary>
        protected void axisRangeChangedHandler(object sender, EventArgs e)
        {
            DataIsValid = false;
            Invalidate();
        }

        private void InvalidateDelegate(object sender, EventArgs e)
        {
            DataIsValid = false;
            Invalidate();
        }

        /// <summary>
        /// Redraws after a layout change (margins, sizes) of this graph or of a graph in it.
        /// </summary>
        internal void InvalidateLayout()
        {
            DataIsValid = false;
            Invalidate();
            // Raised after the repaint request, because a layout change may alter the minimum size
            // listeners rely on.
            OnMinSizeChanged();
        }

        private void mDragging_DragOffsetsChanged(object sender, EventArgs e)
        {
            OnDragOffsetsChanged();
        }

        /// <summary>
        /// Applies a paging step that HandlePagination left pending.
        /// </summary>
        private void mHoverTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so a pending step is applied once per tick.
            scrollTimer.Stop();
            StackedLineGraph graph = this as StackedLineGraph;
            // A scrollStep of -1 means nothing is pending; it is reset to -1 once used.
            if (graph != null && scrollStep >= 0)
            {
                // Moves to scrollStep and keeps the current ViewportLength.
                graph.SetViewport(scrollStep, graph.ViewportLength);
                scrollStep = -1;
                Invalidate();
            }
        }

        #region Tool tips
        private void ShowToolTip(string text, Point location)
        {
            // Same text at the same spot returns early, avoiding a repaint on every mouse move.
            if (text == toolTipText && location == toolTipLocation) return;
            // The old area is invalidated first so the previous tooltip is erased.
            if (toolTipBounds.Width > 0) Invalidate(toolTipBounds);
            toolTipText = text;
            toolTipLocation = location;
            using (Graphics g = CreateGraphics())
            {
                SizeF size = g.MeasureString(text ?? string.Empty, Font);
                // Placed 16 pixels below and right of the point. Example: text measuring 50.3 by
                // 13.2 at (100, 200) gives (116, 216, 55, 18), then ToolTipOffset is added on each
                // side.
                toolTipBounds = new Rectangle(location.X + 16, location.Y + 16, (int)Math.Ceiling(size.Width) + 4, (int)Math.Ceiling(size.Height) + 4);
            }
            toolTipBounds.Inflate(ToolTipOffset, ToolTipOffset);
            Invalidate(toolTipBounds);
        }

        private void HideToolTip()
        {
            // A null text means no tooltip is showing, so there is nothing to erase.
            if (toolTipText == null) return;
            toolTipText = null;
            if (toolTipBounds.Width > 0) Invalidate(toolTipBounds);
            toolTipBounds = new Rectangle(0, 0, 0, 0);
        }

        private void DrawToolTip(Graphics g)
        {
            balloonText = toolTipText;
            balloonLocation = toolTipLocation;
            balloonBounds = new Rectangle(0, 0, 0, 0);
            // Keeps the bounds actually drawn, so the next hide or move erases exactly that area.
            toolTipBounds = DrawBalloon(g);
        }
        #endregion

        #region Mouse input
        private void OnZoomMouseMove(MouseEventArgs e, GraphContext context)
        {
            HideToolTip();
            // The zoom cursor shows only over a graph.
            Cursor = context.GetGraph() != null ? zoomCursor : Cursors.Default;
            // The zoom box follows the pointer only while a zoom-in drag is under way.
            if (dragging && dragMode == GraphDragMode.ZoomIn)
            {
                dragCurrentContext = context;
                Invalidate();
            }
        }

        private void OnDragMouseMove(MouseEventArgs e, GraphContext context)
        {
            HideToolTip();
            // Outside a pan drag that began over a graph, only the cursor changes.
            if (!dragging || dragMode != GraphDragMode.Drag || dragStartContext == null || dragStartContext.GetGraph() == null)
            {
                Cursor = context.GetGraph() != null ? panCursor : Cursors.Default;
                return;
            }
            Cursor = grabCursor;
            SizeF pri, alt;
            // Offsets run from the press point to the current point; listeners are told and the
            // view is repainted.
            CalculateContextOffsets(dragStartContext, context, out pri, out alt);
            dragOffset = mDragPriOffset = pri;
            previousDragOffset = mDragAltOffset = alt;
            OnDragOffsetsChanged();
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // With mouse mode None every press is ignored after the base handler has run.
            if (mMouseMode == GraphMouseMode.None) return;
            // Takes focus so key presses such as Escape reach OnKeyDown.
            Focus();
            GraphContext context = GetContext(e.Location);
            // Kept for context-menu handlers, which read it through
            // DJPBINBPDDDACIJMDEOIDLPCCAHADFFJMELM.
            currentContext = context;
            HideToolTip();
            if (e.Button == MouseButtons.Right)
            {
                // In zoom mode a right press only records a zoom-out, which is carried out on
                // release; no menu opens.
                if (mMouseMode == GraphMouseMode.Zoom)
                {
                    dragMode = GraphDragMode.ZoomOut;
                    dragStartContext = context;
                    return;
                }
                // The menu is refilled first and shown only if it has any items.
                ContextMenuStripOnOpening();
                if (mContextMenuStrip.Items.Count > 0)
                    mContextMenuStrip.Show(this, e.Location);
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            // A left press starts from a clean state: both contexts point at the press point and
            // any earlier cancel is cleared.
            dragStartContext = dragCurrentContext = context;
            dragCancelled = false;
            StackedLineGraph stacked = this as StackedLineGraph;
            // Paging buttons are tested before the mouse mode, so they work in every mode.
            if (stacked != null && stacked.ViewportNavigationVisible && navNextButtonBounds.Contains(e.Location))
            {
                dragMode = GraphDragMode.NavNext;
                return;
            }
            if (stacked != null && stacked.ViewportNavigationVisible && navPrevButtonBounds.Contains(e.Location))
            {
                dragMode = GraphDragMode.NavPrev;
                return;
            }
            switch (mMouseMode)
            {
                case GraphMouseMode.Zoom:
                    // A press outside any graph starts nothing.
                    if (context.GetGraph() == null) return;
                    dragMode = GraphDragMode.ZoomIn;
                    dragging = true;
                    break;
                case GraphMouseMode.Drag:
                    if (context.GetGraph() == null) return;
                    dragMode = GraphDragMode.Drag;
                    dragging = true;
                    mIsDragging = true;
                    // Offsets start from zero, so a drag pans relative to where it began.
                    dragOffset = previousDragOffset = mDragPriOffset = mDragAltOffset = SizeF.Empty;
                    DrawOffsetOverride = true;
                    if (isDraggingChangedHandler != null) isDraggingChangedHandler(this, EventArgs.Empty);
                    break;
                default:
                    // In other modes, a press on a graph border starts a resize when the user may
                    // resize graphs; a press on an axis Min or Max label opens the editor.
                    if (context.ContextType == GraphContextType.GraphBorder && stacked != null && UserPermissions.GetCurrent().CanResizeGraphs)
                    {
                        dragMode = GraphDragMode.Resize;
                        graphProportions = stacked.ActualProportions;
                        dragging = true;
                    }
                    else if ((context.ContextType == GraphContextType.AxisMax || context.ContextType == GraphContextType.AxisMin) && context.Axis != null)
                    {
                        BeginLabelEdit(context);
                    }
                    break;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Copied before the try block because the finally block resets dragMode.
            GraphDragMode mode = dragMode;
            try
            {
                // A plain left click (no drag under way) is reported as a click on the graph.
                if (mode == GraphDragMode.None && e.Button == MouseButtons.Left && selectionChangedHandler != null)
                    selectionChangedHandler(this, EventArgs.Empty);
                // Without a drag mode there is nothing to finish.
                if (mode == GraphDragMode.None) return;
                GraphContext context = GetContext(e.Location);
                switch (mode)
                {
                    case GraphDragMode.ZoomIn:
                        dragCurrentContext = context;
                        Point a = dragStartContext.GetLocation(), b = context.GetLocation();
                        // A click (or a box a few pixels wide) zooms around the point instead.
                        zoomAtPoint = Math.Abs(a.X - b.X) < 4 || Math.Abs(a.Y - b.Y) < 4;
                        // A box that ends over another graph falls back to the start point.
                        if (context.GetGraph() != dragStartContext.GetGraph()) context = dragStartContext;
                        dragCurrentContext = context;
                        HandleMouseClick(e);
                        break;
                    case GraphDragMode.ZoomOut:
                        HandleMouseClick(e);
                        break;
                    case GraphDragMode.Drag:
                        // The override is turned off before the final HandleMouseMove, and then
                        // the offsets are cleared and listeners told.
                        DrawOffsetOverride = false;
                        HandleMouseMove(e);
                        mIsDragging = false;
                        dragOffset = previousDragOffset = mDragPriOffset = mDragAltOffset = SizeF.Empty;
                        OnDragOffsetsChanged();
                        if (isDraggingChangedHandler != null) isDraggingChangedHandler(this, EventArgs.Empty);
                        break;
                    case GraphDragMode.NavNext:
                    case GraphDragMode.NavPrev:
                        // Paging happens on release, and both button hover states are cleared.
                        HandlePagination(e);
                        navNextHover = navPrevHover = false;
                        break;
                }
            }
            finally
            {
                // Runs even if a handler throws: the mode always returns to None and the graph is
                // fully redrawn.
                dragMode = GraphDragMode.None;
                dragging = false;
                dragCancelled = false;
                DataIsValid = false;
                Invalidate();
                base.OnMouseUp(e);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            HideToolTip();
            base.OnMouseLeave(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Escape drops a drag or zoom box under way.
            if (e.KeyCode == Keys.Escape && dragMode != GraphDragMode.None)
            {
                // A pan drag also turns the draw offset override off.
                if (dragMode == GraphDragMode.Drag) DrawOffsetOverride = false;
                dragCancelled = true;
                dragMode = GraphDragMode.None;
                dragging = false;
                mIsDragging = false;
                Invalidate();
            }
            base.OnKeyDown(e);
        }
        #endregion

        #region Axis limit editing
        /// <summary>
        /// Opens the in-place editor over a clicked Min or Max label.
        /// </summary>
        private void BeginLabelEdit(GraphContext context)
        {
            AxisLabelFormat label = context.Value as AxisLabelFormat;
            // Only labels carrying an AxisLabelFormat can be edited.
            if (label == null) return;
            // The editor is added to Controls and hooked to HandleKeyPress only the first time.
            if (labelEditor.Parent == null)
            {
                labelEditor.Deactivated += HandleKeyPress;
                Controls.Add(labelEditor);
            }
            editingObject = context.Axis;
            editingType = context.ContextType;
            EditorIsActive = true;
            Axis axis = context.Axis;
            float limit = context.ContextType == GraphContextType.AxisMax ? axis.Max : axis.Min;
            // Shows the limit through the axis's custom formatter when there is one; otherwise the
            // limit is divided by ten to the axis Exponent. Example: Max 2500 with Exponent 3
            // shows "2.5".
            labelEditor.Activate(Rectangle.Round(label.Bounds), axis.CustomFormatter != null ? axis.CustomFormatter.FormatLabel(limit, label.Decimals) : (limit / (float)Math.Pow(10, axis.Exponent)).ToString());
        }
        #endregion

        #region Context menu
        /// <summary>
        /// The items of the right-click menu, which menu controllers clear and refill as it opens.
        /// </summary>
        public ToolStripItemCollection MGCOCGLEMPIBGPJEPPEECLIOODKEINFMKAEO()
        {
            // The live collection, so changes made by callers show in the menu.
            return mContextMenuStrip.Items;
        }

        private void mContextMenuStrip_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on every visibility change, whether the menu is shown or hidden.
            ContextMenuStrip_Closing(sender, e);
        }
        #endregion
    }
}
