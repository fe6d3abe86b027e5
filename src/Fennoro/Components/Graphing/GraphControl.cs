/*
 * Paints the graph control through three off-screen bitmaps and sends mouse movement to
 * mode-specific handlers. OnPaint renders the plot into graphBuffer only while graphBufferValid is
 * false. It then refreshes screenBuffer from the dirty area, or draws a drag or animation offset
 * view or a zoom rectangle, and copies the result to the screen, going through overlayBuffer when
 * a tooltip overlaps the clip. dirtyRectangle is shared state: DrawZoomRectangle and
 * DrawDragOffset grow it, and OnPaint resets it to emptyBounds after copying. OnMouseMove
 * dispatches on drag state and MouseMode, and the normal handler picks a tooltip and cursor from
 * the GraphContext under the pointer.
 */
using System;
using MELTALIO;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace Fennoro.Components.Graphing
{
	public abstract partial class Graph : Control, IGraph, IGraphSurface
	{
		/// <summary>
		/// While painting is suspended, the paint only sets paintPending and returns without
		/// drawing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnPaint(PaintEventArgs a)
		{
			Rectangle rectangle = ClientRectangle;
			GraphicsUnit pageUnit = a.Graphics.PageUnit;
			// Pixel units make clip and buffer rectangles map one to one onto bitmap pixels; the
			// caller's unit is put back once the frame is on screen.
			a.Graphics.PageUnit = GraphicsUnit.Pixel;
			if (paintSuspended)
			{
				paintPending = true;
				return;
			}
			Rectangle clipRectangle;
			// The plot and overlay buffers are created lazily and recreated on a size change; both
			// cases force a full-client clip and invalidate the cached plot, so it is redrawn
			// whole.
			if (graphBuffer == null)
			{
				graphBuffer = new Bitmap(rectangle.Width, rectangle.Height, a.Graphics);
				overlayBuffer = new Bitmap(rectangle.Width, rectangle.Height, a.Graphics);
				clipRectangle = new Rectangle(0, 0, rectangle.Width, rectangle.Height);
				new Point(0, 0);
				graphBufferValid = false;
			}
			else if (rectangle.Width != graphBuffer.Width || rectangle.Height != graphBuffer.Height)
			{
				graphBuffer.Dispose();
				graphBuffer = new Bitmap(rectangle.Width, rectangle.Height, a.Graphics);
				overlayBuffer.Dispose();
				overlayBuffer = new Bitmap(rectangle.Width, rectangle.Height, a.Graphics);
				clipRectangle = new Rectangle(0, 0, rectangle.Width, rectangle.Height);
				new Point(0, 0);
				graphBufferValid = false;
			}
			else
			{
				clipRectangle = a.ClipRectangle;
				new Point(a.ClipRectangle.X, a.ClipRectangle.Y);
			}
			// An empty clip would draw nothing, so it widens to the whole client area.
			if (clipRectangle.Width == 0 || clipRectangle.Height == 0)
			{
				clipRectangle = rectangle;
			}
			using (Graphics graphics = Graphics.FromImage(graphBuffer))
			{
				graphics.PageUnit = GraphicsUnit.Pixel;
				// Draw runs only when the cached plot is stale; otherwise graphBuffer is reused as
				// is.
				if (!graphBufferValid)
				{
					graphics.FillRectangle(backgroundBrush, clipRectangle);
					Draw(graphics, ClientRectangle, clipRectangle);
				}
			}
			// A new or resized screen buffer marks the whole client dirty. Otherwise the clip is
			// merged into the pending dirty area, e.g. dirty (10,10,20,20) with clip (25,0,10,10)
			// gives (10,0,25,30).
			if (screenBuffer == null)
			{
				screenBuffer = new Bitmap(rectangle.Width, rectangle.Height, a.Graphics);
				dirtyRectangle = rectangle;
			}
			else if (rectangle.Width != screenBuffer.Width || rectangle.Height != screenBuffer.Height)
			{
				screenBuffer.Dispose();
				screenBuffer = new Bitmap(rectangle.Width, rectangle.Height, a.Graphics);
				dirtyRectangle = rectangle;
			}
			else
			{
				dirtyRectangle = (dirtyRectangle.Equals(emptyBounds) ? clipRectangle : Rectangle.Union(clipRectangle, dirtyRectangle));
			}
			using (Graphics graphics2 = Graphics.FromImage(screenBuffer))
			{
				graphics2.PageUnit = GraphicsUnit.Pixel;
				// Precedence is animation, then a zoom drag that is still inside its starting
				// graph and not cancelled, then a pan drag, then a plain copy of the dirty area.
				if (animating)
				{
					DrawDragOffset(graphics2);
				}
				else if (GraphDragMode.ZoomIn == dragMode && dragStartContext.GetGraph() == dragCurrentContext.GetGraph() && !dragCancelled)
				{
					if (GraphDragMode.ZoomIn == dragMode)
					{
						if (dirtyRectangle.Width != 0 && dirtyRectangle.Height != 0)
						{
							// Copying the dirty area back from graphBuffer erases the previous
							// zoom rectangle before the new one is drawn.
							graphics2.DrawImage(graphBuffer, dirtyRectangle.X, dirtyRectangle.Y, dirtyRectangle, GraphicsUnit.Pixel);
							dirtyRectangle = emptyBounds;
						}
						DrawZoomRectangle(graphics2);
					}
				}
				else if (GraphDragMode.Drag == dragMode && !dragCancelled)
				{
					DrawDragOffset(graphics2);
				}
				else if (dirtyRectangle.Width != 0 && dirtyRectangle.Height != 0)
				{
					graphics2.DrawImage(graphBuffer, dirtyRectangle.X, dirtyRectangle.Y, dirtyRectangle, GraphicsUnit.Pixel);
					dirtyRectangle = emptyBounds;
				}
				// Navigation buttons are drawn over the copied plot on every paint of a
				// StackedLineGraph.
				if (this is Fennoro.Components.Graphing.StackedLineGraph)
				{
					DrawViewportNavigation(graphics2);
				}
			}
			// The tooltip is composed in overlayBuffer, so screenBuffer never holds it. The clip
			// grows to cover the tooltip, and its bounds are cleared before DrawToolTip runs.
			if (toolTipText != null && clipRectangle.IntersectsWith(toolTipBounds))
			{
				clipRectangle = Rectangle.Union(clipRectangle, toolTipBounds);
				using (Graphics graphics3 = Graphics.FromImage(overlayBuffer))
				{
					graphics3.DrawImage(screenBuffer, clipRectangle.X, clipRectangle.Y, clipRectangle, GraphicsUnit.Pixel);
					toolTipBounds = new Rectangle(0, 0, 0, 0);
					DrawToolTip(graphics3);
				}
				a.Graphics.DrawImage(overlayBuffer, clipRectangle.X, clipRectangle.Y, clipRectangle, GraphicsUnit.Pixel);
			}
			else
			{
				a.Graphics.DrawImage(screenBuffer, clipRectangle.X, clipRectangle.Y, clipRectangle, GraphicsUnit.Pixel);
			}
			// Later paints reuse the plot until something clears this flag.
			graphBufferValid = true;
			a.Graphics.PageUnit = pageUnit;
			base.OnPaint(a);
		}

		/// <summary>
		/// Orders the drag start and current points into left ≤ right and top ≤ bottom. For
		/// example, start (80,40) and current (20,90) give LTRB (20,40,80,90). The dashed
		/// rectangle's area is added to dirtyRectangle, so the next paint restores the pixels
		/// beneath it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawZoomRectangle(Graphics a)
		{
			Pen pen = new Pen(Color.Black, 1f);
			Point position = dragStartContext.GetLocation();
			int num = position.X;
			position = dragCurrentContext.GetLocation();
			int num2;
			int num3;
			if (num < position.X)
			{
				position = dragStartContext.GetLocation();
				int x = position.X;
				position = dragCurrentContext.GetLocation();
				int x2 = position.X;
				num2 = x;
				num3 = x2;
			}
			else
			{
				position = dragCurrentContext.GetLocation();
				int x3 = position.X;
				position = dragStartContext.GetLocation();
				int x4 = position.X;
				num2 = x3;
				num3 = x4;
			}
			position = dragStartContext.GetLocation();
			int num4 = position.Y;
			position = dragCurrentContext.GetLocation();
			int num5;
			int num6;
			if (num4 < position.Y)
			{
				position = dragStartContext.GetLocation();
				int y = position.Y;
				position = dragCurrentContext.GetLocation();
				int y2 = position.Y;
				num5 = y;
				num6 = y2;
			}
			else
			{
				position = dragCurrentContext.GetLocation();
				int y3 = position.Y;
				position = dragStartContext.GetLocation();
				int y4 = position.Y;
				num5 = y3;
				num6 = y4;
			}
			Rectangle rectangle = Rectangle.FromLTRB(num2, num5, num3, num6);
			pen.DashStyle = DashStyle.Dash;
			a.DrawRectangle(pen, rectangle);
			pen.Dispose();
			dirtyRectangle = (dirtyRectangle.Equals(emptyBounds) ? rectangle : Rectangle.Union(dirtyRectangle, rectangle));
		}

		/// <summary>
		/// Builds the shifted view in a temporary client-sized bitmap filled with the background.
		/// DrawOffset gets bounds one pixel smaller than the client. When animating it uses the
		/// animation offsets and graph; otherwise it uses the drag offsets and the graph where the
		/// drag began. The whole client is then marked dirty, so a later plain paint restores the
		/// full plot.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawDragOffset(Graphics a)
		{
			Rectangle rectangle = ClientRectangle;
			int width = rectangle.Width;
			rectangle = ClientRectangle;
			Bitmap bitmap = new Bitmap(width, rectangle.Height, a);
			Graphics graphics = Graphics.FromImage(bitmap);
			rectangle = ClientRectangle;
			int x = rectangle.X;
			rectangle = ClientRectangle;
			int y = rectangle.Y;
			rectangle = ClientRectangle;
			int width2 = rectangle.Width - 1;
			rectangle = ClientRectangle;
			Rectangle bounds = new Rectangle(x, y, width2, rectangle.Height - 1);
			graphics.PageUnit = GraphicsUnit.Pixel;
			graphics.FillRectangle(backgroundBrush, ClientRectangle);
			SizeF offset;
			SizeF previousOffset;
			Fennoro.Components.Graphing.SingleLineGraph context;
			if (animating)
			{
				offset = animationOffset;
				previousOffset = previousAnimationOffset;
				context = animationGraph;
			}
			else
			{
				offset = dragOffset;
				previousOffset = previousDragOffset;
				context = dragStartContext.GetGraph();
			}
			DrawOffset(graphics, bounds, context, offset, previousOffset);
			a.DrawImage(bitmap, 0, 0);
			graphics.Dispose();
			bitmap.Dispose();
			dirtyRectangle = ClientRectangle;
		}

		/// <summary>
		/// During animation, movement only hides the tooltip. An active pan drag goes to the drag
		/// handler whatever MouseMode is, and that early return still calls the base handler
		/// exactly once.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseMove(MouseEventArgs a)
		{
			if (animating)
			{
				HideToolTip();
			}
			else
			{
				GraphContext context = GetContext(new Point(a.X, a.Y));
				if (dragging && GraphDragMode.Drag == dragMode)
				{
					OnDragMouseMove(a, context);
					base.OnMouseMove(a);
					return;
				}
				switch (MouseMode)
				{
				case Fennoro.Components.Graphing.GraphMouseMode.Normal:
					OnNormalMouseMove(a, context);
					break;
				case Fennoro.Components.Graphing.GraphMouseMode.Zoom:
					OnZoomMouseMove(a, context);
					break;
				case Fennoro.Components.Graphing.GraphMouseMode.Drag:
					OnDragMouseMove(a, context);
					break;
				default:
					HideToolTip();
					break;
				}
			}
			base.OnMouseMove(a);
		}

		/// <summary>
		/// Returns true when the pointer belongs to the navigation buttons, so the caller skips
		/// tooltips. While a button is being pressed, only that button's hover flag follows
		/// containment, and its redraw area is invalidated only on change. With no drag, next is
		/// checked before prev, and only when navigation is visible and ViewportLength is non-zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool UpdateNavigationHover(MouseEventArgs a, GraphContext b)
		{
			if (GraphDragMode.NavNext == dragMode)
			{
				bool flag = navNextButtonBounds.Contains(b.GetLocation());
				if (flag != navNextHover)
				{
					navNextHover = flag;
					Invalidate(navNextRedrawBounds);
				}
				return true;
			}
			if (GraphDragMode.NavPrev == dragMode)
			{
				bool flag2 = navPrevButtonBounds.Contains(b.GetLocation());
				if (flag2 != navPrevHover)
				{
					navPrevHover = flag2;
					Invalidate(navPrevRedrawBounds);
				}
				return true;
			}
			if (GraphDragMode.None == dragMode)
			{
				// Reached only from OnNormalMouseMove after it has checked that this is a
				// StackedLineGraph.
				Fennoro.Components.Graphing.StackedLineGraph stackedLineGraph = (Fennoro.Components.Graphing.StackedLineGraph)(object)this;
				if (stackedLineGraph.ViewportNavigationVisible && 0 != stackedLineGraph.ViewportLength)
				{
					if (navNextButtonBounds.Contains(b.GetLocation()))
					{
						if (!navNextHover)
						{
							navNextHover = true;
							Invalidate(navNextRedrawBounds);
							Cursor = Cursors.Default;
						}
						return true;
					}
					// Leaving a button clears its hover, so it repaints unhighlighted.
					if (navNextHover)
					{
						navNextHover = false;
						Invalidate(navNextRedrawBounds);
					}
					if (navPrevButtonBounds.Contains(b.GetLocation()))
					{
						if (!navPrevHover)
						{
							navPrevHover = true;
							Invalidate(navPrevRedrawBounds);
							Cursor = Cursors.Default;
						}
						return true;
					}
					if (navPrevHover)
					{
						navPrevHover = false;
						Invalidate(navPrevRedrawBounds);
					}
				}
			}
			return false;
		}

		/// <summary>
		/// A busy indicator suppresses all hover feedback.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnNormalMouseMove(MouseEventArgs a, GraphContext b)
		{
			if (BusyIndicator.IsBusy())
			{
				HideToolTip();
				return;
			}
			// The context is recomputed from the event position and replaces the one passed in.
			b = GetContext(new Point(a.X, a.Y));
			if (GraphDragMode.Resize == dragMode)
			{
				Fennoro.Components.Graphing.StackedLineGraph stackedLineGraph = (Fennoro.Components.Graphing.StackedLineGraph)(object)this;
				Graphics graphics = CreateGraphics();
				dragCurrentContext = b;
				// The border of the graph where the drag began moves by the pointer's travel along
				// one axis: X when XAxisVertical, else Y. For example, a drag from y 100 to y 130
				// moves it by 30.
				stackedLineGraph.MoveBorder(stackedLineGraph.IndexOf((IXYGraph)dragStartContext.GetTarget()), XAxisVertical ? (b.GetLocation().X - dragStartContext.GetLocation().X) : (b.GetLocation().Y - dragStartContext.GetLocation().Y), graphics, graphProportions);
				graphics.Dispose();
			}
			else
			{
				if ((object)this is Fennoro.Components.Graphing.StackedLineGraph && UpdateNavigationHover(a, b))
				{
					HideToolTip();
					return;
				}
				if (Fennoro.Components.Graphing.GraphContextType.GraphBorder == b.ContextType)
				{
					// The splitter cursor appears only for users allowed to resize, but the
					// tooltip is hidden either way.
					if (UserPermissions.GetCurrent().CanResizeGraphs)
					{
						Cursor = (XAxisVertical ? Cursors.VSplit : Cursors.HSplit);
					}
					HideToolTip();
				}
				else if (Fennoro.Components.Graphing.GraphContextType.GraphLine == b.ContextType)
				{
					string text = null;
					// A supplied provider decides first; a null result falls back to the default
					// series and point text.
					if (toolTipTextProvider != null)
					{
						text = toolTipTextProvider(this, b);
					}
					if (text == null)
					{
						PointF point = (PointF)b.Value;
						text = string.Format(StringTable.Default.GetString(102686), b.GetSeries().Name, (object)point.X, (object)point.Y);
						// On a logarithmic axis Y is an exponent and is shown as 10^Y rounded to
						// one decimal, e.g. Y = 2.5 gives 316.2. Elevation mode shows the raw Y
						// with the alternate format.
						if (b.GetGraph().Logarithmic || b.GetGraph().ElevationMode)
						{
							text = string.Format(StringTable.Default.GetString(102720), b.GetSeries().Name, (object)point.X, b.GetGraph().Logarithmic ? Math.Round(Math.Pow(10.0, (double)point.Y), 1) : point.Y);
						}
					}
					ShowToolTip(text, b.ToolTipLocation);
					Cursor = Cursors.Default;
				}
				else if (Fennoro.Components.Graphing.GraphContextType.AxisMax == b.ContextType || Fennoro.Components.Graphing.GraphContextType.AxisMin == b.ContextType)
				{
					Fennoro.Components.Graphing.Axis axis = b.Axis;
					AxisLabelFormat labelFormat = (AxisLabelFormat)b.Value;
					// AxisMax reads axis.Max and AxisMin reads axis.Min. The value is scaled by
					// 10^Exponent, and a tooltip with the full value appears only when rounding to
					// the label's decimals loses more than the tolerance. For example, Max 12345,
					// Exponent 3, Decimals 1 gives 12.345, which rounds to 12.3, so the tooltip
					// shows 12345.
					float num = (Fennoro.Components.Graphing.GraphContextType.AxisMax != b.ContextType) ? axis.Min : axis.Max;
					float num2 = num / (float)Math.Pow(10.0, (double)axis.Exponent);
					if (Math.Abs(Math.Round((double)num2, labelFormat.Decimals) - (double)num2) > 1.9999999949504854E-06)
					{
						ShowToolTip(string.Format(StringTable.Default.GetString(102760), (Fennoro.Components.Graphing.GraphContextType.AxisMax == b.ContextType) ? StringTable.Default.GetString(102800) : StringTable.Default.GetString(102790), num), b.ToolTipLocation);
					}
					else
					{
						HideToolTip();
					}
					Cursor = Cursors.Default;
				}
				else if (Fennoro.Components.Graphing.GraphContextType.StillImage == b.ContextType)
				{
					string text2 = null;
					if (toolTipTextProvider != null)
					{
						text2 = toolTipTextProvider(this, b);
					}
					if (text2 == null)
					{
						double num3 = (double)b.Value;
						// NaN values get their own text instead of a formatted number.
						if (double.IsNaN(num3))
						{
							text2 = StringTable.Default.GetString(102810);
						}
						else
						{
							text2 = string.Format(StringTable.Default.GetString(102830), num3);
						}
					}
					ShowToolTip(text2, b.ToolTipLocation);
					Cursor = Cursors.Hand;
				}
				else
				{
					Cursor = Cursors.Default;
					HideToolTip();
				}
				// Interactive overlays receive the move after the tooltip and cursor are settled.
				if (b.GetTarget() is GraphOverlays.InteractiveOverlay)
				{
					((GraphOverlays.InteractiveOverlay)b.GetTarget()).HandleMouseMove(a);
				}
			}
		}
	}
}
