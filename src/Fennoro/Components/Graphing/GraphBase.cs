/*
 * Holds the shared state and settings of a graph control: its two X axes, margins, colors, grid,
 * context menu, drag handling and annotation list. InitGraphBase creates most of this state, so it
 * has to run before the other members are used. Most property setters ignore a value equal to the
 * current one, store the new value, raise the matching On...Changed method and repaint.
 * Annotations can only be changed through the Add, Insert and Remove methods. These hook each
 * annotation's ParametersChanged event to OnAnnotationsChanged, which marks the data invalid and
 * repaints.
 */
using System;
using MELTALIO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fennoro.Components.Graphing;

namespace Fennoro.Components.Graphing
{
    public abstract partial class Graph : Control, IGraphLinesUser, IAxisUser
    {
        /// <summary>
        /// A null axis argument is replaced by a new axis, while graphLines is stored as given.
        /// RangeChanged is hooked to InvalidateDelegate for both axes only when pXAxis is null, so
        /// axes passed in by the caller are not hooked here.
        /// </summary>
        private void InitGraphBase(Axis pXAxis, Axis pAltXAxis, GraphLines graphLines)
        {
            this.DoubleBuffered = true;
            this._xAxis = (pXAxis == null) ? new Axis(this, AxisType.XAxis) : pXAxis;
            this._altXAxis = (pAltXAxis == null) ? new Axis(this, AxisType.XAxis, AxisSide.Secondary) : pAltXAxis;
            this._graphLines = graphLines;

            if (pXAxis == null)
            {
                _xAxis.RangeChanged += InvalidateDelegate;
                _altXAxis.RangeChanged += InvalidateDelegate;
            }

            // Margin and RecommendedMargin both start at 0.7, so turning on UsesAutoMargins later
            // leaves the margin at this value until RecommendedMargin changes.
            mMargin = mRecommendedMargin = 0.7f;
            mGraphBackColor = Color.White;
            mAutoMargins = false;
            mBackBrush = new SolidBrush(this.BackColor);

            mContextMenuStrip = new ContextMenuStrip();
            mUsersToolStripItems = new List<ToolStripItem>();
            // The base menus are cleared through base because this class overrides both properties
            // to return null and to throw on set. The graph keeps its own strip in
            // mContextMenuStrip instead.
            base.ContextMenu = null;
            base.ContextMenuStrip = null;
            mContextMenuStrip.VisibleChanged += mContextMenuStrip_VisibleChanged;

            mDragging = new FennoroUI.Dragging.DragHandler(this);
            mDragging.DragOffsetsChanged += mDragging_DragOffsetsChanged;

            // Only a StackedLineGraph gets a hover timer. On other graphs scrollTimer stays null.
            if (this is StackedLineGraph)
            {
                scrollTimer = new Timer();
                scrollTimer.Interval = 1;
                scrollTimer.Tick += mHoverTimer_Tick;
            }

            annotations = new List<IGraphAnnotation>();
            mAnnotationStack = new Stack();
            mAnnotationMouseCaptureHandlers = new List<IGraphAnnotationMouseCaptureHandler>();

            // UserPaint together with DoubleBuffered means the control paints itself off-screen.
            // ResizeRedraw repaints the whole control on every resize.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.ResizeRedraw = true;
        }

        //Annotations
        public IList<IGraphAnnotation> Annotations
        {
            // Returns a read-only wrapper, so callers cannot bypass the methods that manage
            // ParametersChanged subscriptions. It is null only before InitGraphBase has run.
            get
            {
                if (annotations != null) return annotations.AsReadOnly();
                return null;
            }
        }

        bool annotationsVisible;
        public bool AnnotationsVisible
        {
            get { return annotationsVisible; }
            set
            {
                // AnnotationsVisibleChanged fires on every real change, but the data is
                // invalidated and repainted only when there is at least one annotation to show or
                // hide.
                if (value == annotationsVisible) return;
                annotationsVisible = value;
                OnAnnotationsVisibleChanged();
                if (annotations.Count != 0)
                {
                    DataIsValid = false;
                    Invalidate();
                }
            }
        }

        public event EventHandler AnnotationsVisibleChanged;
        protected virtual void OnAnnotationsVisibleChanged()
        {
            if (this.AnnotationsVisibleChanged != null)
                AnnotationsVisibleChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Detaches the handlers but does not dispose the annotations, unlike RemoveAnnotation and
        /// ClearAnnotationsAndDispose.
        /// </summary>
        public void ClearAnnotations()
        {
            foreach (IGraphAnnotation a in annotations)
                a.ParametersChanged -= AnnotationParameterChanged;
            annotations.Clear();
            OnAnnotationsChanged();
        }

        /// <summary>
        /// There is no duplicate check. Adding the same annotation twice subscribes it twice, so
        /// one parameter change then calls OnAnnotationsChanged twice.
        /// </summary>
        public void AddAnnotation(IGraphAnnotation a)
        {
            annotations.Add(a);
            a.ParametersChanged += AnnotationParameterChanged;
            OnAnnotationsChanged();
        }

        private void AnnotationParameterChanged(object sender, EventArgs e)
        {
            OnAnnotationsChanged();
        }


        public void InsertAnnotation(int idx, IGraphAnnotation a)
        {
            annotations.Insert(idx, a);
            a.ParametersChanged += AnnotationParameterChanged;
            OnAnnotationsChanged();
        }

        /// <summary>
        /// An out-of-range idx throws from the list indexer before anything is unsubscribed or
        /// removed.
        /// </summary>
        public void RemoveAnnotation(int idx)
        {
            annotations[idx].ParametersChanged -= AnnotationParameterChanged;
            annotations[idx].Dispose();
            annotations.RemoveAt(idx);
            OnAnnotationsChanged();
        }

        /// <summary>
        /// An annotation that is not in the list is ignored. Otherwise it is unsubscribed, removed
        /// and then disposed.
        /// </summary>
        public void RemoveAnnotation(IGraphAnnotation a)
        {
            if (annotations.Contains(a))
            {
                a.ParametersChanged -= AnnotationParameterChanged;
                annotations.Remove(a);
                a.Dispose();
                OnAnnotationsChanged();
            }
        }



        private void OnAnnotationsChanged()
        {
            DataIsValid = false;
            // When this graph sits inside a StackedLineGraph, the parent is invalidated instead of
            // this control.
            if (this.Parent is StackedLineGraph) Parent.Invalidate(); else this.Invalidate();
        }

        private void ClearAnnotationsAndDispose()
        {
            // Each pass removes and disposes the first annotation through RemoveAnnotation(int),
            // which also raises OnAnnotationsChanged. With three annotations this makes three
            // calls plus the final one, which is the only call when the list is already empty.
            while (annotations.Count > 0)
            {
                RemoveAnnotation(0);
            }
            OnAnnotationsChanged();
        }


        //Axis access
        protected Axis _xAxis;
        /// <summary>
        /// Content serialization makes the designer write out the axis's own properties, since the
        /// property itself is read-only.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Axis XAxis { get { return _xAxis; } }
        IGraphAxis IAxisUser.XAxis { get { return _xAxis; } }

        protected Axis _altXAxis;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Axis AltXAxis { get { return _altXAxis; } }
        IGraphAxis IAxisUser.AltXAxis { get { return _altXAxis; } }

        //Graph Back Color
        Color mGraphBackColor;
        public virtual Color GraphBackColor
        {
            get
            {
                return mGraphBackColor;
            }
            set
            {
                if (value != mGraphBackColor)
                {
                    mGraphBackColor = value;
                    OnGraphBackColorChanged();
                    Invalidate();
                }
            }
        }


        [System.ComponentModel.Browsable(false)]
        public virtual float Margin
        {
            get
            {
                return mMargin;
            }
            set
            {
                // Zero is allowed; only negative values throw.
                if (value < 0f) throw new InvalidOperationException(SR.MarginMustBePositive);
                if (value != mMargin)
                {
                    mMargin = value;
                    OnMarginChanged();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Returning false stops the designer from ever writing Margin into generated code.
        /// </summary>
        public bool ShouldSerializeMargin()
        {
            return false;
        }



        bool mAutoMargins;
        public virtual bool UsesAutoMargins
        {
            get { return mAutoMargins; }
            set
            {
                if (value != mAutoMargins)
                {
                    mAutoMargins = value;
					// Turning auto margins on copies RecommendedMargin through the Margin setter,
					// which also raises MarginChanged and repaints. Turning it off keeps the
					// current margin.
					if (value) Margin = RecommendedMargin;
                    OnUsesAutoMarginsChanged();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The annotations are cleaned up and the axis handlers detached whatever the value of
            // disposing. Removing a handler that was never added does nothing.
            ClearAnnotationsAndDispose();
            if (_xAxis != null) _xAxis.RangeChanged -= InvalidateDelegate;
            if (_altXAxis != null) _altXAxis.RangeChanged -= InvalidateDelegate;
            base.Dispose(disposing);
        }

        float mRecommendedMargin;
        public virtual float RecommendedMargin { get { return mRecommendedMargin; } }

        protected GraphLines _graphLines;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [System.ComponentModel.Editor(typeof(LineCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual GraphLines GraphLines { get { return _graphLines; } }
        IGraphLineCollection IAxisUser.GraphLines { get { return GraphLines; } }

        bool mXAxisVertical;
        public virtual bool XAxisVertical
        {
            get
            {
                return mXAxisVertical;
            }
            set
            {
                if (value != mXAxisVertical)
                {
                    mXAxisVertical = value;
                    OnOrientationChanged();
                    // A change of orientation also invalidates the computed data, not just the
                    // painted image.
                    DataIsValid = false;
                    Invalidate();
                }
            }
        }

        //Grid properties
        Color mGridColor;
        public virtual Color GridColor
        {
            get { return mGridColor; }
            set
            {
                // There is no equality check, so the change method runs on every assignment. A
                // repaint happens only while the grid is visible.
                mGridColor = value;
                OnGridColorChanged();
                if (mGridVisible) Invalidate();
            }
        }

        bool mGridVisible;
        public virtual bool GridVisible
        {
            get { return mGridVisible; }
            set
            {
                if (value != mGridVisible)
                {
                    mGridVisible = value;
                    OnGridVisibleChanged();
                    Invalidate();
                }
            }
        }

        float mGridXSpacing;
        public virtual float GridXSpacing
        {
            get { return mGridXSpacing; }
            set
            {
                // When the current spacing is positive, any different value is accepted, including
                // zero or a negative value. When it is zero or less, only a positive value is
                // accepted. For example, spacing 10 set to 0 is stored, but spacing 0 set to -5 is
                // ignored.
                if ((mGridXSpacing > 0f && value != mGridXSpacing) || (mGridXSpacing <= 0f && value > 0f))
                {
                    mGridXSpacing = value;
                    OnGridXSpacingChanged();
                    if (mGridVisible) Invalidate();
                }
            }
        }

        float mGridYSpacing;
        public virtual float GridYSpacing
        {
            get { return mGridYSpacing; }
            set
            {
                // Same acceptance rule as GridXSpacing, applied to the Y spacing.
                if ((mGridYSpacing > 0f && value != mGridYSpacing) || (mGridYSpacing <= 0f && value > 0f))
                {
                    mGridYSpacing = value;
                    OnGridYSpacingChanged();
                    if (mGridVisible) Invalidate();
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override ContextMenu ContextMenu
        {
            get
            {
                // Always null; the graph's own menu is exposed through GraphContextMenu.
                return null;
            }
            set
            {
                throw new NotSupportedException(SR.MemberNotSupported);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public override ContextMenuStrip ContextMenuStrip
        {
            get
            {
                return null;
            }
            set
            {
                throw new NotSupportedException(SR.MemberNotSupported);
            }
        }


        [System.ComponentModel.Browsable(false)]
        public GraphContextMenuStrip GraphContextMenu { get { return mGraphContextMenu; } }
        List<ToolStripItem> mUsersToolStripItems;
        /// <summary>
        /// Returns the live list, so callers add or remove their items directly.
        /// </summary>
        public List<ToolStripItem> UserContextMenuStripItems { get { return mUsersToolStripItems; } }

        GraphMouseMode mMouseMode;
        public GraphMouseMode MouseMode
        {
            get 
            { 
                return mMouseMode; 
            }
            set 
            {
                // Only underlying values 0 to 3 are accepted. OnMouseModeChanged runs even when
                // the value is unchanged. Only the viewport areas are repainted, and only on a
                // StackedLineGraph whose viewport navigation is visible.
                if ((int)value < 0 || (int)value > 3) throw new System.ComponentModel.InvalidEnumArgumentException();
                mMouseMode = value;
                OnMouseModeChanged();
                if (this is StackedLineGraph && (this as StackedLineGraph).ViewportNavigationVisible)
                    this.Invalidate(Rectangle.Union(mViewportRect, mViewportMouseRect));
            }
        }

        /// <summary>
        /// Read-only here; DragOffsetsChanged is the signal that these offsets have moved.
        /// </summary>
        public SizeF DragPriOffset
        {
            get 
            { 
                return mDragPriOffset; 
            }
        }

        public SizeF DragAltOffset 
        {
            get
            {
                return mDragAltOffset;
            }
        }

        public event EventHandler DragOffsetsChanged;
        protected virtual void OnDragOffsetsChanged()
        {
            if (DragOffsetsChanged != null) DragOffsetsChanged(this, EventArgs.Empty);
        }

        public SingleLineGraph SingleLineGraph
        {
            get { return mSingleLineGraph; }
            set { mSingleLineGraph = value; }
        }

        public bool DrawOffsetOverride
        {
            get { return mDrawOffsetOverride; }
            set
            {
                if (value != mDrawOffsetOverride)
                {
                    mDrawOffsetOverride = value;
                    // InitDrawOffset or FinishDrawOffset runs only on a real change, so setting
                    // the same value twice does not repeat either call.
                    if (value) InitDrawOffset(); else FinishDrawOffset();
                }
            }
        }


        public bool IsDragging
        {
            get { return mIsDragging; }
        }

    }


}
