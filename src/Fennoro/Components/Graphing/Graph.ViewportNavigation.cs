/*
 * Draws a pair of round previous and next navigation buttons in the corners of a stacked line
 * graph's plot area, and builds the arrow-in-circle glyph geometry they use.
 * DrawViewportNavigation takes the viewport position from scrollStep when it is zero or more, and
 * from the graph's ViewportStart otherwise. It then stores the button bounds, their redraw
 * rectangles and a growing union rectangle in fields. Each glyph is drawn from a copy of
 * markerPath, so that template is never transformed. The explicit interface members forward
 * visibility, Invoke and Invalidate to the Control itself.
 */
namespace Fennoro.Components.Graphing
{
    using Fennoro.Components.Graphing;
    using MELTALIO;
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Abstract graph
    /// </summary>
    public abstract partial class Graph
        : Control, JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF, CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK
    {
		/// <summary>
		/// Draws the viewport navigation buttons
		/// </summary>
		/// <param name="graphics">Target graphics</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DrawViewportNavigation(System.Drawing.Graphics graphics)
		{
			StackedLineGraph stackedGraph = this as StackedLineGraph;
			Matrix transform = new Matrix();
			// The clone takes the transform, so the shared markerPath keeps its untransformed
			// points for later draws.
			GraphicsPath glyphPath = (GraphicsPath)markerPath.Clone();
			// A negative scrollStep falls back to the graph's stored ViewportStart; for example,
			// scrollStep 5 draws as if the viewport started at index 5.
			int viewportStart = (this.scrollStep >= 0)
				? this.scrollStep
				: stackedGraph.ViewportStart;

			// When navigation is hidden or the viewport is empty, nothing is drawn and both hover
			// flags are cleared, so no button stays highlighted.
			if (!stackedGraph.ViewportNavigationVisible || stackedGraph.ViewportLength == 0)
			{
				this.navNextHover = this.navPrevHover = false;
				return;
			}

			graphics.SmoothingMode = SmoothingMode.HighQuality;

			RectangleF graphArea;
			float firstExtent, secondExtent;
			// Only the plot rectangle is used here; the two extents are not read.
			stackedGraph.calcGraphAreas(graphics, this.ClientRectangle, out graphArea, out firstExtent, out secondExtent);

			// Each button is an 18-pixel square inset 3 pixels from the plot edges; Right - 21
			// leaves that 3-pixel margin after the 18-pixel width.
			this.navNextButtonBounds = Rectangle.Round(
				new RectangleF(graphArea.Right - 21f, graphArea.Bottom - 21f, 18f, 18f));
			// With XAxisVertical the previous button shares the next button's row at the left
			// edge; otherwise it shares its column at the top edge.
			if (this.XAxisVertical)
			{
				this.navPrevButtonBounds = Rectangle.Round(
					new RectangleF(graphArea.Left + 3f, this.navNextButtonBounds.Y, 18f, 18f));
			}
			else
			{
				this.navPrevButtonBounds = Rectangle.Round(
					new RectangleF(this.navNextButtonBounds.X, graphArea.Top + 3f, 18f, 18f));
			}

			// Next button
			transform.Translate(this.navNextButtonBounds.X + 9, this.navNextButtonBounds.Y + 9);
			SolidBrush arrowBrush, buttonBrush;
			// Next is enabled only while items remain past the viewport end; for example, start
			// 10, length 20 and Count 30 gives 30 < 30, false, so the disabled brushes are used.
			if (viewportStart + stackedGraph.ViewportLength < stackedGraph.Count)
			{
				if (this.navNextHover)
				{
					arrowBrush = accentBrush;
					if (this.dragMode == GraphDragMode.NavNext)
					{
						// While dragMode is NavNext the arrow is moved by shadowOffset, on top of
						// the centring translate.
						transform.Translate(shadowOffset.X, shadowOffset.Y);
					}
				}
				else
				{
					arrowBrush = textBrush;
				}
				buttonBrush = toolTipBackBrush;
			}
			else
			{
				arrowBrush = shadowBrush;
				buttonBrush = highlightBrush;
			}
			if (!this.XAxisVertical)
			{
				// Matrix calls prepend by default, so the glyph turns about its own origin before
				// being moved to the button centre.
				transform.Rotate(90f);
			}
			glyphPath.Transform(transform);
			// The circle is filled before the arrow so the arrow is painted on top of it.
			graphics.FillEllipse(buttonBrush, this.navNextButtonBounds);
			graphics.FillPath(arrowBrush, glyphPath);

			// Previous button
			transform.Reset();
			// Resetting and re-adding markerPath reloads the untransformed template into the same
			// path object instead of cloning again.
			glyphPath.Reset();
			glyphPath.AddPath(markerPath, false);
			transform.Translate(this.navPrevButtonBounds.X + 9, this.navPrevButtonBounds.Y + 9);
			// Previous is enabled only when the viewport does not start at index 0.
			if (viewportStart > 0)
			{
				if (this.navPrevHover)
				{
					arrowBrush = accentBrush;
					if (this.dragMode == GraphDragMode.NavPrev)
					{
						transform.Translate(shadowOffset.X, shadowOffset.Y);
					}
				}
				else
				{
					arrowBrush = textBrush;
				}
				buttonBrush = toolTipBackBrush;
			}
			else
			{
				arrowBrush = shadowBrush;
				buttonBrush = highlightBrush;
			}
			if (this.XAxisVertical)
			{
				// Mirroring, or rotating by -90 instead of +90, makes this arrow face the opposite
				// way from the next button's arrow.
				transform.Scale(-1f, 1f);
			}
			else
			{
				transform.Rotate(-90f);
			}
			glyphPath.Transform(transform);
			graphics.FillEllipse(buttonBrush, this.navPrevButtonBounds);
			graphics.FillPath(arrowBrush, glyphPath);

			// Only the local clone and matrix are disposed here; markerPath and the brushes are
			// not.
			glyphPath.Dispose();
			transform.Dispose();

			// mViewportRect only grows: while it still equals emptyBounds it takes the union of
			// the two buttons, and afterwards each draw unions them with the stored rectangle.
			if (this.mViewportRect.Equals(emptyBounds))
			{
				this.mViewportRect =
					Rectangle.Union(this.navNextButtonBounds, this.navPrevButtonBounds);
			}
			else
			{
				this.mViewportRect = Rectangle.Union(
					Rectangle.Union(this.navNextButtonBounds, this.navPrevButtonBounds),
					this.mViewportRect);
			}
			// Each redraw rectangle is inset 2 pixels per side and extended by shadowOffset; for
			// example, an 18x18 button with offset (1,1) gives a 15x15 rectangle at X+2, Y+2.
			this.navNextRedrawBounds = new Rectangle(
					this.navNextButtonBounds.X + 2, this.navNextButtonBounds.Y + 2,
					this.navNextButtonBounds.Width - 4 + (int)shadowOffset.X,
					this.navNextButtonBounds.Height - 4 + (int)shadowOffset.Y);
			// The previous rectangle reuses the next rectangle's size, since both buttons are
			// 18x18.
			this.navPrevRedrawBounds = new Rectangle(
					this.navPrevButtonBounds.X + 2, this.navPrevButtonBounds.Y + 2,
					this.navNextRedrawBounds.Width, this.navNextRedrawBounds.Height);
		}

		/// <summary>
		/// Creates a graphics path for glyphs
		/// </summary>
		/// <param name="size">Height of the arrow</param>
		/// <param name="thickness">Stroke thickness of the arrow</param>
		/// <param name="radius">Circle radius</param>
		/// <returns>Graphics path</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static GraphicsPath DLDEKGLAKGOMBDDJINBGNFDDIFDCFCGAGKKF(Single size, Single thickness, Single radius)
		{
			Single sqrtTwo = (Single)Math.Sqrt(2.00);
			Single halfSize = size / 2;
			Single offset = thickness / sqrtTwo;
			// offset is the stroke thickness measured along a 45-degree edge; for example, size 8
			// and thickness 2 give halfSize 4, offset about 1.41, innerY about 2.59 and tipX about
			// 5.41.
			Single innerY = halfSize - offset;
			Single innerDepth = sqrtTwo * halfSize - thickness;
			Single tipX = halfSize + offset;
			Single diameter = 2 * radius;
			// Every point is moved left by shift, which is half the sum of tipX and the circle's x
			// at height innerY minus the radius.
			Single shift =
				((Single)Math.Sqrt((Double)(radius * radius - innerY * innerY)) - radius + tipX) / 2;

			GraphicsPath path = new GraphicsPath();
			PointF[] PointFArray = new PointF[6];
			// The six points trace the outer edge from top to tip to bottom, then the inner edge
			// back up, so each arm of the chevron keeps the given thickness.
			PointFArray[0] = new PointF(offset - shift, -halfSize);
			PointFArray[1] = new PointF(tipX - shift, 0);
			PointFArray[2] = new PointF(PointFArray[0].X, halfSize);
			PointFArray[3] = new PointF(-shift, innerY);
			PointFArray[4] = new PointF(innerDepth / sqrtTwo - shift, 0);
			PointFArray[5] = new PointF(-shift, -innerY);
			path.AddLines(PointFArray);
			path.CloseFigure();
			// The circle is added as a second figure centred on the origin, the same point the
			// glyph is translated around.
			path.AddEllipse(-radius, -radius, diameter, diameter);
			return path;
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ForceUpdate()
		{
			// Besides repainting itself, the control invalidates its parent when one is attached.
			this.GraphLines.ResetOrder();
			this.DataIsValid = false;
			this.Invalidate();
			if (this.Parent != null)
			{
				this.Parent.Invalidate();
			}
		}

		/// <summary>
		/// These explicit interface members forward to the Control's own Visible, VisibleChanged,
		/// Invoke and Invalidate, so callers holding only the interface reach the same control
		/// state.
		/// </summary>
		bool JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF.Visible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.Visible;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.Visible = value;
			}
		}

		event EventHandler JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF.VisibleChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				this.VisibleChanged += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				this.VisibleChanged -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		object CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK.Invoke(Delegate a)
		{
			// Control.Invoke runs the delegate on the thread that owns the control's handle and
			// returns its result.
			return this.Invoke(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK.Invalidate()
		{
			this.Invalidate();
		}

		/// <summary>
		/// Drag modes
		/// </summary>
		private enum GraphDragMode
			: int
		{
			/// <summary>
			/// None
			/// </summary>
			None = 0,
			/// <summary>
			/// Zoom in
			/// </summary>
			ZoomIn = 1,
			/// <summary>
			/// Zoom out
			/// </summary>
			ZoomOut = 2,
			/// <summary>
			/// Drag
			/// </summary>
			Drag = 3,
			/// <summary>
			/// Resizing
			/// </summary>
			Resize = 4,
			/// <summary>
			/// Next
			/// </summary>
			NavNext = 5,
			/// <summary>
			/// Prev
			/// </summary>
			NavPrev = 6
		}

		/// <summary>
		/// Event handler to get the tool tip text of graphs
		/// </summary>
		/// <param name="lg">Host graph</param>
		/// <param name="gc">Accessed data point</param>
		public delegate String HPHINMCJHFGOENCMJFBLJEBHDKDFKJBIOBPI(
			Graph lg, GraphContext gc);

		/// <summary>
		/// Holds a SingleLineGraph and four start/end pairs; each of the four methods returns one
		/// pair's end minus start, so 10 and 25 give 15, and the result is negative when end is
		/// below start.
		/// </summary>
		private class PAKFJIBCAIKOJKAPDIIICHNNHAHGCJECPKEG
		{
			public Single MMAHKGLANAABJOFMKDEADIGEDGGJGJDHFDEC;
			public Single EJJCFMFPPKNLFCMCEDNEDFKJNPOJMBNCEFGO;
			public Single ADGAHKDNKMIONPIGGKECBJCLIECENAKEIAAF;
			public Single OGLDNIMEKGMIJIKLAGPOPILEOOHJHMMHJGCJ;
			public Single ELNKLAJPCFMPMNLAAEBGBDOBGMDHDFFPPBFN;
			public Single NFIPFGDOHDANGFBOMOFKEJHOEOJPEEEMOHHB;
			public Single IIGJJGEMHNJFMHBELFCNAAGBKPOMAANDCCBK;
			public Single LEEAEJPKANACPMPIECPDFGKDGEOEKCMODEDG;
			public SingleLineGraph MIEBDBPKICMKLFFJGMPJBHNBDMFBCIGODNGK;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public PAKFJIBCAIKOJKAPDIIICHNNHAHGCJECPKEG(
				SingleLineGraph graph,
				Single firstStart,
				Single firstEnd,
				Single secondStart,
				Single secondEnd,
				Single thirdStart,
				Single thirdEnd,
				Single fourthStart,
				Single fourthEnd
			)
			{
				MIEBDBPKICMKLFFJGMPJBHNBDMFBCIGODNGK = graph;
				MMAHKGLANAABJOFMKDEADIGEDGGJGJDHFDEC = firstStart;
				EJJCFMFPPKNLFCMCEDNEDFKJNPOJMBNCEFGO = firstEnd;
				ADGAHKDNKMIONPIGGKECBJCLIECENAKEIAAF = secondStart;
				OGLDNIMEKGMIJIKLAGPOPILEOOHJHMMHJGCJ = secondEnd;
				ELNKLAJPCFMPMNLAAEBGBDOBGMDHDFFPPBFN = thirdStart;
				NFIPFGDOHDANGFBOMOFKEJHOEOJPEEEMOHHB = thirdEnd;
				IIGJJGEMHNJFMHBELFCNAAGBKPOMAANDCCBK = fourthStart;
				LEEAEJPKANACPMPIECPDFGKDGEOEKCMODEDG = fourthEnd;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Single CGEMJHDCCDCJIIKHCKJGLHJICCHBBHEFDDCE()
			{
				return EJJCFMFPPKNLFCMCEDNEDFKJNPOJMBNCEFGO - MMAHKGLANAABJOFMKDEADIGEDGGJGJDHFDEC;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Single GBLCGPDIHHNAJOKFEPFIEKLIKIBBPNFPEGCH()
			{
				return OGLDNIMEKGMIJIKLAGPOPILEOOHJHMMHJGCJ - ADGAHKDNKMIONPIGGKECBJCLIECENAKEIAAF;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Single MLCOABBGCDIIJBMIEGLHPKDPBCPIENIOPEMH()
			{
				return NFIPFGDOHDANGFBOMOFKEJHOEOJPEEEMOHHB - ELNKLAJPCFMPMNLAAEBGBDOBGMDHDFFPPBFN;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public Single PCFPLIJINBMMKJAHKACCJAOOPJEGPOBFIBME()
			{
				return LEEAEJPKANACPMPIECPDFGKDGEOEKCMODEDG - IIGJJGEMHNJFMHBELFCNAAGBKPOMAANDCCBK;
			}
		}
    }
}
