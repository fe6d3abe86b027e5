/*
 * Base for the graph controls: it routes their change notifications, recommended margins, axis
 * auto-scaling, balloon tooltips and paint suspension. Every On...Changed method hands its handler
 * to ProcessEvent, which either invokes it at once or, while the nesting counter
 * eventsSuspendCount is above zero, queues it in queuedEvents. ResumeGraphEvents either replays
 * that queue or drops it. Tooltips are drawn straight onto the control, or through overlayBuffer
 * when one exists. Old tooltip pixels are restored from screenBuffer, or filled with
 * backgroundBrush, so those two must stay in step with what is on screen.
 */
using System;
using MELTALIO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Fennoro.Components.Graphing;
using System.Text.RegularExpressions;

namespace Fennoro.Components.Graphing
{
    public abstract partial class Graph : Control, IGridHost, IOrienteable
    {
        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:Draw"]/*'/>
        public abstract void Draw(Graphics g, RectangleF targetRectangle, bool antialias);

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:Draw1"]/*'/>
        protected abstract void Draw(Graphics g, Rectangle targetRectangle, Rectangle sourceRectangle);

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="E:AutoScaling"]/*'/>
        public event EventHandler<CancelEventArgs> AutoScaling
        {
            add
            {
                // Handlers are kept in the autoScalingHandler field so that OnAutoScaling can pass
                // them to ProcessEvent with the rest of the events.
                autoScalingHandler += value;
            }
            remove
            {
                autoScalingHandler -= value;
            }
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnOrientationChanged"]/*'/>
        protected virtual void OnOrientationChanged()
        {
            // A graph stacked inside a StackedLineGraph does not recompute its own recommended
            // margins.
            if (!(Parent is StackedLineGraph))
                UpdateRecommendedMargins();
			if (orientationChangedHandler != null)
                ProcessEvent(orientationChangedHandler, this, EventArgs.Empty);
            // Orientation can change the minimum size, so MinSizeChanged always follows
            // OrientationChanged; both go through ProcessEvent, so while suspended they are queued
            // in that order.
            OnMinSizeChanged();
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnMarginChanged"]/*'/>
        protected virtual void OnMarginChanged()
        {
			if (marginChangedHandler != null)
                ProcessEvent(marginChangedHandler, this, EventArgs.Empty);
            // A new margin also changes the minimum size, so listeners to both events are told.
            OnMinSizeChanged();
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnRecommendedMarginChanged"]/*'/>
        protected virtual void OnRecommendedMarginChanged()
        {
			if (recommendedMarginChangedHandler != null)
                ProcessEvent(recommendedMarginChangedHandler, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnUsesAutoMarginsChanged"]/*'/>
        protected virtual void OnUsesAutoMarginsChanged()
        {
			if (usesAutoMarginsChangedHandler != null)
                ProcessEvent(usesAutoMarginsChangedHandler, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnGridColorChanged"]/*'/>
        protected virtual void OnGridColorChanged()
        {
			if (gridColorChangedHandler != null)
                ProcessEvent(gridColorChangedHandler, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnGridVisibleChanged"]/*'/>
        protected virtual void OnGridVisibleChanged()
        {
			if (gridVisibleChangedHandler != null)
                ProcessEvent(gridVisibleChangedHandler, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnGridXSpacingChanged"]/*'/>
        protected virtual void OnGridXSpacingChanged()
        {
			if (gridXSpacingChangedHandler != null)
                ProcessEvent(gridXSpacingChangedHandler, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnGridYSpacingChanged"]/*'/>
        protected virtual void OnGridYSpacingChanged()
        {
			if (gridYSpacingChangedHandler != null)
                ProcessEvent(gridYSpacingChangedHandler, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnGraphBackColorChanged"]/*'/>
        protected virtual void OnGraphBackColorChanged()
        {
			if (graphBackColorChangedHandler != null)
                ProcessEvent(graphBackColorChangedHandler, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnMouseModeChanged"]/*'/>
        protected virtual void OnMouseModeChanged()
        {
			if (mouseModeChangedHandler != null)
                ProcessEvent(mouseModeChangedHandler, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnMinSizeChanged"]/*'/>
        protected virtual void OnMinSizeChanged()
        {
			if (minSizeChangedHandler != null)
                ProcessEvent(minSizeChangedHandler, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnAutoScaled"]/*'/>
        protected virtual void OnAutoScaled()
        {
			if (autoScaledHandler != null)
                ProcessEvent(autoScaledHandler, this, EventArgs.Empty);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnAutoScaling"]/*'/>
        protected virtual void OnAutoScaling(CancelEventArgs e)
        {
            // The same CancelEventArgs goes to the handlers. While events are suspended the call
            // is only queued, so e.Cancel read just after this returns shows no handler's answer.
            if (autoScalingHandler != null)
                ProcessEvent(autoScalingHandler, this, e);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:ProcessEvent"]/*'/>
        internal virtual void ProcessEvent(Delegate a, params object[] paramList)
        {
            // DynamicInvoke runs the handlers now; a suspended call keeps its delegate and
            // arguments to be fired later.
            if (eventsSuspendCount <= 0)
                a.DynamicInvoke(paramList);
            else
                queuedEvents.Add(new DelegateArgsPair(a, paramList));
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:SuspendGraphEvents"]/*'/>
        public virtual void SuspendGraphEvents()
        {
            // Calls nest: two suspends need two resumes before anything queued is fired.
            eventsSuspendCount++;
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:ResumeGraphEvents"]/*'/>
        public void ResumeGraphEvents()
        {
            // The parameterless form always replays the queued events.
            ResumeGraphEvents(true);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:ResumeGraphEvents1"]/*'/>
        public virtual void ResumeGraphEvents(bool firePropertyChangedEvents)
        {
            // An unmatched resume, with the counter already at zero, does nothing and cannot drive
            // it negative.
            if (!(eventsSuspendCount > 0))
                return;

            eventsSuspendCount--;
            // Only the outermost resume, which brings the counter to zero, goes on to handle the
            // queue.
            if (eventsSuspendCount > 0)
                return;

            // With false, the queued events are discarded without running, but the queue is still
            // cleared.
            if (firePropertyChangedEvents)
            {
                foreach (DelegateArgsPair pair in queuedEvents)
                    pair.Fire();
            }

            queuedEvents.Clear();
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnParentChanged"]/*'/>
        protected override void OnParentChanged(EventArgs e)
        {
            // Once a single-line graph is placed in a stacked graph, all of its pending events
            // fire now and its suspension is reset to zero, whatever its nesting depth was.
            if (this is SingleLineGraph && Parent is StackedLineGraph)
            {
                if (eventsSuspendCount > 0)
                {
                    foreach (DelegateArgsPair pair in queuedEvents)
                        pair.Fire();
                    queuedEvents.Clear();
                }

                eventsSuspendCount = 0;
            }

            base.OnParentChanged(e);
        }

        // Helper Functions

        protected void SetRecommendedMargin(float value)
        {
            // Negative values throw; zero is allowed.
            if (value < 0)
                throw new ArgumentOutOfRangeException(Locale.GetString("T0003"), value, Locale.GetString("ArgumentOutOfRangeException_NonNegativeValueRequired"));
            mRecommendedMargin = value;
            // With auto margins on, the actual Margin follows the recommended value before
            // listeners hear of the change.
            if (mAutoMargins)
                Margin = mRecommendedMargin;
            OnRecommendedMarginChanged();
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:AutoScale"]/*'/>
        public virtual void AutoScale()
        {
            // Each axis is handled the same way: a verifier is built for it, ComputeAutoScale
            // returns the verifier to use, and that one applies its bounds back to the axis. X
            // comes before Y.
            Verifiers.OrientationVerifier sr = Verifiers.OrientationVerifier.Create(XAxis);
            sr = sr.ComputeAutoScale();
            sr.VerifyBounds(XAxis);

            sr = Verifiers.OrientationVerifier.Create(YAxis);
            sr = sr.ComputeAutoScale();
            sr.VerifyBounds(YAxis);

            // AutoScaled is raised only after both axes are updated.
            OnAutoScaled();
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:VerifyScaleOrientation"]/*'/>
        protected void VerifyScaleOrientation(Axis a)
        {
            // The verifier returned by VerifyOrientation, not the first one, is the one that
            // writes the bounds.
            Verifiers.OrientationVerifier sr = Verifiers.OrientationVerifier.Create(a);
            sr = sr.VerifyOrientation();
            sr.VerifyBounds(a);
        }

        private int ComputeInsertionIndex(double a)
        {
            Regex r = new Regex("([A-Za-z]+([0-9]*)|([0-9]+))([A-Za-z]*([0-9]*)|([0-9]+))");
            Match m = r.Match(a.ToString());
            int lgc = 0;
            string lg = "";
            string gl = "";
            int decPlaces = 0;

            if (m.Groups[2].Success)
            {
                lg = m.Groups[2].Value;
                gl = m.Groups[4].Value;
                decPlaces = m.Groups[3].Length;
            }
            else
                if (m.Groups[5].Success)
            {
                lg = m.Groups[5].Value;
                decPlaces = m.Groups[6].Length;
            }
            else
                if (m.Groups[7].Success)
                gl = m.Groups[7].Value;

            if ("e" == lg && "0" == gl)
            {
                return 0;
            }

            if ("E" == gl)
                lgc = decPlaces;
            else
                lgc = -(gl.Length);

            if (m.Groups[8].Success)
                lgc += int.Parse(m.Groups[9].Value);

            return lgc;
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:DrawSourceControlView"]/*'/>
        public void Draw(Graphics g, RectangleF targetRectangle)
        {
            // Callers that give no antialias flag get antialiased drawing.
            Draw(g, targetRectangle, true);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:AddPoints"]/*'/>
        public virtual void AddPoints(float _x, params float[] y)
        {
            GraphLines.AddPoints(_x, y);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:GetMarginPU"]/*'/>
        public virtual float GetMarginPU(Graphics g)
        {
            // Margin is scaled by a factor the helper computes from g and Font. For example, a
            // factor of 7.3 and a Margin of 2 give 14.6.
            float marginPU = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(g, Font) * Margin;
            // In pixel units the result is rounded, here to 15, so margins fall on whole pixels.
            if (GraphicsUnit.Pixel == g.PageUnit)
                marginPU = (float)Math.Round((double)marginPU);
            return marginPU;
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:ClearBalloonTooltip"]/*'/>
        protected void ClearBalloonTooltip()
        {
            // A width of zero or less means no balloon is shown.
            if (balloonBounds.Width <= 0)
                return;

            Graphics g = CreateGraphics();
            g.PageUnit = GraphicsUnit.Pixel;
            // The area under the balloon is restored from the saved screen image when there is
            // one, and otherwise painted with the current back colour.
            if (screenBuffer == null)
                g.FillRectangle(backgroundBrush, balloonBounds);
            else
                g.DrawImage(screenBuffer, balloonBounds.X, balloonBounds.Y, balloonBounds, GraphicsUnit.Pixel);
            // Empty bounds mark the balloon as gone, so a later DrawBalloonTooltip treats the next
            // balloon as new.
            balloonBounds = new Rectangle(0, 0, 0, 0);
            balloonText = null;
            g.Dispose();
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:DrawBalloonTooltip"]/*'/>
        protected void DrawBalloonTooltip(string tooltip, Point location)
        {
            balloonText = tooltip;
            balloonLocation = location;

            Graphics dC;
            // Without an overlay buffer, or when no balloon is showing yet, the balloon is drawn
            // straight onto the control.
            if (overlayBuffer == null || balloonBounds.Width <= 0)
            {
                dC = CreateGraphics();
                DrawBalloon(dC);
            }
            else
            {
                // With an old balloon showing, the update is drawn off-screen first, and only the
                // changed rectangle is copied to the screen.
                dC = Graphics.FromImage(overlayBuffer);
                Rectangle r = DrawBalloon(dC);
                dC.Dispose();
                dC = CreateGraphics();
                // r covers both the old and new balloon, so the copy erases the old one and shows
                // the new one in a single step.
                dC.DrawImage(overlayBuffer, r.X, r.Y, r, GraphicsUnit.Pixel);
            }

            dC.Dispose();
        }

        private Rectangle DrawBalloon(Graphics g)
        {
            g.PageUnit = GraphicsUnit.Pixel;
            RectangleF ts = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.BEKPDMEDMOKGGBDDMOKINAFGFMFBKFMBHJCI(g, balloonText, Font);
            Rectangle oldRect = balloonBounds;
            Rectangle newRect = ClientRectangle;
            Size b = new Size(0, 0);
            SolidBrush textBrush = new SolidBrush(SystemColors.InfoText);

            Point currentLocation = balloonLocation;
            // The balloon sits 16 pixels right of and below the given point; a point at (100, 50)
            // puts it at (116, 66).
            currentLocation.Offset(16, 16);

            if (toolTipRenderer == null || !VisualStyleRenderer.IsSupported)
            {
                // In the classic style, width and height are the text extent's far edge plus its
                // near offset, so the padding appears on both sides. The Inflate leaves room for
                // the outline.
                balloonBounds = new Rectangle(currentLocation.X, currentLocation.Y, (int)(ts.Right + ts.Left), (int)(ts.Bottom + ts.Top));
                balloonBounds.Inflate(1,1);
            }
            else
            {
                // The visual-style renderer grows the text rectangle, padded by 2 and 4 pixels, to
                // the full background size. b is the offset from the outer corner back to the text
                // origin.
                balloonBounds = toolTipRenderer.GetBackgroundExtent(g, new Rectangle((int)(currentLocation.X + ts.Left), (int)(currentLocation.Y + ts.Top), (int)Math.Round(ts.Width) + 2, (int)Math.Round(ts.Height) + 4));
                b = new Size(currentLocation.X - balloonBounds.X + 1, currentLocation.Y - balloonBounds.Y + 2);
            }

            //shift the tooltip so it fits in the client area
            if (balloonBounds.Right >= newRect.Right)
            {
                // A balloon that would overflow the right edge moves to the other side of the
                // point by its width plus ToolTipOffset.
                balloonBounds.X -= (ToolTipOffset + balloonBounds.Width);
                if (balloonBounds.X < 0)
                {
                    // If that pushes it past the left edge, it is centred instead. With a client
                    // width of 300 and a balloon width of 120, X becomes 90. It also moves down 8
                    // pixels if there is room, so it covers less of the point.
                    balloonBounds.X = (newRect.Width - balloonBounds.Width) / 2;
                    if (balloonBounds.Bottom + 8 < newRect.Bottom)
                        balloonBounds.Y += 8;
                }
            }
            // The bottom edge is handled the same way, flipping the balloon above the point.
            if (balloonBounds.Bottom >= newRect.Bottom)
                balloonBounds.Y -= (ToolTipOffset + balloonBounds.Height);

            if (oldRect.Width > 0)
            {
                // The erase area is the old bounds joined with the new bounds grown by one pixel.
                // The old balloon is cleared before the new one is drawn.
                Rectangle r = balloonBounds;
                r.Inflate(1,1);
                oldRect = Rectangle.Union(r, oldRect);
                if (screenBuffer == null)
                    g.FillRectangle(backgroundBrush, oldRect);
                else
                    g.DrawImage(screenBuffer, oldRect, oldRect, GraphicsUnit.Pixel);
            }

            if (toolTipRenderer == null || !VisualStyleRenderer.IsSupported)
            {
                SolidBrush bgBrush = new SolidBrush(SystemColors.Info);
                Pen bgPen = new Pen(SystemColors.InfoText);

                //Fill the tooltip background and write the text
                g.FillRectangle(bgBrush, balloonBounds);
                g.DrawString(balloonText, Font, textBrush, balloonBounds.X + 1, balloonBounds.Y + 1);

                //Draw an outline around the balloon tooltip
                g.DrawRectangle(bgPen, balloonBounds);
                // DrawRectangle draws one pixel beyond the filled area, so the stored bounds are
                // grown to cover the outline for later erasing.
                balloonBounds.Inflate(1,1);

                bgPen.Dispose();
                bgBrush.Dispose();
            }
            else
            {
                toolTipRenderer.DrawBackground(g, balloonBounds);
                g.DrawString(balloonText, Font, textBrush, Point.Add(balloonBounds.Location, b));
            }

            textBrush.Dispose();
            // With no previous balloon only the new bounds changed; otherwise the caller must
            // refresh the union.
            if (oldRect.Width <= 0)
                return balloonBounds;
            return oldRect;
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:OnBackColorChanged"]/*'/>
        protected override void OnBackColorChanged(EventArgs e)
        {
            // backgroundBrush is what erases tooltips when there is no screen buffer, so it must
            // match the back colour.
            backgroundBrush.Color = BackColor;
            base.OnBackColorChanged(e);
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:SuspendPaint"]/*'/>
        public void SuspendPaint()
        {
            paintSuspended = true;
            // Clearing paintPending here means only requests made during this suspension count
            // when painting resumes.
            paintPending = false;
        }

        /// <include file='Docs.Components.Graphing.GraphControlBase.xml' path='//docs/member[@name="M:ResumePaint"]/*'/>
        public void ResumePaint(bool force)
        {
            paintSuspended = false;
            // Nothing is repainted unless force is true and a paint has been flagged as pending.
            if (paintPending && force)
                Invalidate();
            paintPending = false;
        }

        /// <summary>
        /// The base background erase is replaced with nothing, so the control is not cleared before
        /// each paint.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }
    }
}
