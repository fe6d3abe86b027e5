/*
 * Handles mouse and keyboard input for the graph control: hovering or clicking navigation buttons
 * pages a StackedLineGraph, clicks zoom in or out, and dragging pans a SingleLineGraph. Pagination
 * keeps a pending target start in scrollStep (negative means none) and works with scrollTimer,
 * which applies the target later. ZoomIn saves the prior axis limits on zoomStack so that ZoomOut
 * can pop and restore them. The zoom and pan paths read shared state that the press handling sets
 * up first: dragMode, dragStartContext and dragCurrentContext. Key handling lets labelEditor claim
 * keys before the base control does.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Fennoro.Components.Graphing;
using MELTALIO;
using System.Runtime.CompilerServices;

namespace Fennoro.Components.Graphing {
  /// <summary>
  /// Abstract base class for a graph control.
  /// </summary>
  public abstract partial class Graph : Control, JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF, CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK {
        /// <summary>
        /// Paginates the graph depending on which axes are being hovered.
        /// </summary>
        /// <returns>True if the pagination was handled, false otherwise.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HandlePagination(System.Windows.Forms.MouseEventArgs e) {
      // Check if the mouse is hovering over a valid pagination area.
      var graph = (Fennoro.Components.Graphing.StackedLineGraph)(object)this;
      if (GraphDragMode.NavNext == dragMode) {
        if (navNextHover) {
          // With no pending step, a new target is only accepted if a full viewport still fits. For
          // example, with Count 10 and ViewportLength 5, start 4 gives 4+5=9 and is accepted,
          // while start 6 gives 11 and is rejected.
          if (scrollStep < 0) {
            int nextStart = graph.ViewportStart + 1;
            if (nextStart < graph.Count && nextStart + graph.ViewportLength <= graph.Count) {
              scrollStep = nextStart;
              // The timer owns applying scrollStep to the viewport from here on. Further hovers
              // only move the target.
              scrollTimer.Start();
              Invalidate(navNextButtonBounds);
            }
          }
          else {
            int pendingStart = scrollStep + 1;
            if (pendingStart < graph.Count && pendingStart + graph.ViewportLength <= graph.Count) {
              scrollStep = pendingStart;
              // If the timer has already stopped, the step is applied at once and scrollStep is
              // reset to -1 so that the next hover starts a fresh scroll.
              if (!scrollTimer.Enabled) {
                graph.SetViewport(scrollStep, graph.ViewportLength);
                scrollStep = -1;
              }
              Invalidate(navNextButtonBounds);
            }
          }
          return true;
        }
        return false;
      }
      else if (GraphDragMode.NavPrev == dragMode) {
        if (navPrevHover) {
          if (scrollStep < 0) {
            if (graph.ViewportStart > 0) {
              scrollStep = graph.ViewportStart - 1;
              scrollTimer.Start();
              Invalidate(navPrevButtonBounds);
            }
          }
          else if (scrollStep > 0) {
            scrollStep--;
            if (!scrollTimer.Enabled) {
              graph.SetViewport(scrollStep, graph.ViewportLength);
              scrollStep = -1;
            }
            Invalidate(navNextButtonBounds);
          }
          return true;
        }
        return false;
      }
      return false;
    }

        /// <summary>
        /// Called when a user is hovering over the graph, used for left mouse pagination.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleMouseHover(System.Windows.Forms.MouseEventArgs e) {
            if (this is StackedLineGraph)
                HandlePagination(e);
        }

        /// <summary>
        /// Called when a user clicks the graph, used for left mouse clicking and zooming.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleMouseClick(System.Windows.Forms.MouseEventArgs e) {
      // Attempt to retrieve the graph context.
      GraphContext context = GetContext(new Point(e.X, e.Y));

      // The context is taken before pagination, but it is only used when pagination did not handle
      // the event.
      if (this is StackedLineGraph && HandlePagination(e))
        return;

      // Zoom in/out if the user is in zoom mode.
      if (GraphDragMode.ZoomIn == dragMode) {
        ZoomIn(context);
      }
      else if (GraphDragMode.ZoomOut == dragMode) {
        ZoomOut(context);
      }

      // We might've zoomed with the mouse just now, so do a cursor update if needed.
      if (context.GetGraph() == null) {
        Cursor = System.Windows.Forms.Cursors.Default;
      }
      else {
        Cursor = zoomCursor;
      }
    }

    /// <summary>
    /// Scales the axis range by factor while keeping center at the same relative spot. For example,
    /// limits 0..100 with center 40 and factor 0.75 give range 75 and min 40*0.25+0.75*0=10, so the
    /// new limits are 10..85, and 40 is still 40% across.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ZoomAxis(Axis axis, float factor, float center) {
      float range = axis.Range * factor;
      float x = center * (1 - factor) + factor * axis.Min;
      axis.Min = x;
      axis.Max = x + range;
      axis.AdjustForMinRange();
    }

    /// <summary>
    /// Zooms in or out.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Zoom(GraphContext context, float factor) {
      // X axes belong to this control, while Y axes belong to the graph under the context.
      // Alternate axes use the context's alternate value as their center.
      ZoomAxis(XAxis, factor, context.GetPrimaryValue().X);
      ZoomAxis(context.GetGraph().YAxis, factor, context.GetPrimaryValue().Y);
      if (context.GetGraph().AltXAxisInUse)
        ZoomAxis(AltXAxis, factor, context.GetAlternateValue().X);
      if (context.GetGraph().AltYAxisInUse)
        ZoomAxis(context.GetGraph().AltYAxis, factor, context.GetAlternateValue().Y);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ZoomIn(GraphContext context) {
      // If the release lands on a different graph than the press, the last context seen on the
      // drag is used instead, so the rectangle stays within one graph.
      if (context.GetGraph() != dragStartContext.GetGraph())
        context = dragCurrentContext;
      var yAxis = dragStartContext.GetGraph().YAxis;
      var altYAxis = dragStartContext.GetGraph().AltYAxis;
      // The limits are captured before any change so that they can be pushed for ZoomOut. A point
      // zoom uses factor 0.75, centered on where the drag started.
      PAKFJIBCAIKOJKAPDIIICHNNHAHGCJECPKEG state = new PAKFJIBCAIKOJKAPDIIICHNNHAHGCJECPKEG(dragStartContext.GetGraph(), XAxis.Min, XAxis.Max, yAxis.Min, yAxis.Max, AltXAxis.Min, AltXAxis.Max, altYAxis.Min, altYAxis.Max); if (zoomAtPoint) {
        Zoom(dragStartContext, 0.75f);
      }
      else {
        // The two drag corners give the new X limits from Left and Right and the Y limits from Top
        // and Bottom.
        var bounds = NormalizeRectangle(dragStartContext.PriPoint, context.PriPoint);
        XAxis.Min = bounds.Left;
        XAxis.Max = bounds.Right;
        XAxis.AdjustForMinRange();
        yAxis.Min = bounds.Top;
        yAxis.Max = bounds.Bottom;
        yAxis.AdjustForMinRange();
        if (AltXAxisInUse || dragStartContext.GetGraph().AltYAxisInUse) {
          var altBounds = NormalizeRectangle(dragStartContext.AltPoint, context.GetAlternateValue());
          if (AltXAxisInUse) {
            AltXAxis.Min = altBounds.Left;
            AltXAxis.Max = altBounds.Right;
            AltXAxis.AdjustForMinRange();
          }
          if (dragStartContext.GetGraph().AltYAxisInUse) {
            altYAxis.Min = altBounds.Top;
            altYAxis.Max = altBounds.Bottom;
            altYAxis.AdjustForMinRange();
          }
        }
      }
      // A zoom that left every limit as it was pushes nothing, so a later ZoomOut doesn't pop a
      // no-op entry.
      var changed = XAxis.Min != state.MMAHKGLANAABJOFMKDEADIGEDGGJGJDHFDEC || XAxis.Max != state.EJJCFMFPPKNLFCMCEDNEDFKJNPOJMBNCEFGO || yAxis.Min != state.ADGAHKDNKMIONPIGGKECBJCLIECENAKEIAAF || yAxis.Max != state.OGLDNIMEKGMIJIKLAGPOPILEOOHJHMMHJGCJ || AltXAxis.Min != state.ELNKLAJPCFMPMNLAAEBGBDOBGMDHDFFPPBFN || AltXAxis.Max != state.NFIPFGDOHDANGFBOMOFKEJHOEOJPEEEMOHHB || altYAxis.Min != state.IIGJJGEMHNJFMHBELFCNAAGBKPOMAANDCCBK || altYAxis.Max != state.LEEAEJPKANACPMPIECPDFGKDGEOEKCMODEDG;
      if (changed) {
        // The stack only holds entries for one graph. Zooming on a new graph drops the old graph's
        // history before pushing.
        if (zoomStack.Count > 0 && ((PAKFJIBCAIKOJKAPDIIICHNNHAHGCJECPKEG)zoomStack.Peek()).MIEBDBPKICMKLFFJGMPJBHNBDMFBCIGODNGK != state.MIEBDBPKICMKLFFJGMPJBHNBDMFBCIGODNGK)
          zoomStack.Clear();
        zoomStack.Push(state);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ZoomOut(GraphContext context) {
      // A zoom-out click on a graph other than the press graph does nothing.
      if (context.GetGraph() == dragStartContext.GetGraph()) {
        var yAxis = context.GetGraph().YAxis;
        var altYAxis = context.GetGraph().AltYAxis;
        PAKFJIBCAIKOJKAPDIIICHNNHAHGCJECPKEG state = (PAKFJIBCAIKOJKAPDIIICHNNHAHGCJECPKEG)(zoomStack.Count > 0 ? zoomStack.Pop() : null);
        // With no saved entry, or one saved for another graph, the view zooms out by 1.33333333,
        // roughly the inverse of 0.75, around the click. A mismatched entry has already been
        // popped and is lost.
        if (state == null || state.MIEBDBPKICMKLFFJGMPJBHNBDMFBCIGODNGK != context.GetGraph())
          Zoom(context, 1.33333333f);
        else {
          // The saved limits are restored exactly, without AdjustForMinRange.
          XAxis.Min = state.MMAHKGLANAABJOFMKDEADIGEDGGJGJDHFDEC;
          XAxis.Max = state.EJJCFMFPPKNLFCMCEDNEDFKJNPOJMBNCEFGO;
          yAxis.Min = state.ADGAHKDNKMIONPIGGKECBJCLIECENAKEIAAF;
          yAxis.Max = state.OGLDNIMEKGMIJIKLAGPOPILEOOHJHMMHJGCJ;
          if (AltXAxisInUse) {
            AltXAxis.Min = state.ELNKLAJPCFMPMNLAAEBGBDOBGMDHDFFPPBFN;
            AltXAxis.Max = state.NFIPFGDOHDANGFBOMOFKEJHOEOJPEEEMOHHB;
          }
          if (context.GetGraph().AltYAxisInUse) {
            altYAxis.Min = state.IIGJJGEMHNJFMHBELFCNAAGBKPOMAANDCCBK;
            altYAxis.Max = state.LEEAEJPKANACPMPIECPDFGKDGEOEKCMODEDG;
          }
        }
      }
    }

    /// <summary>
    /// Called when the user moves the mouse while the graph is being hovered.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void HandleMouseMove(System.Windows.Forms.MouseEventArgs e) {
      var context = GetContext(new Point(e.X, e.Y));
      if (this is StackedLineGraph && HandlePagination(e))
        return;

      // Handle cursor.
      if (!base.ClientRectangle.Contains(context.Location)) {
        Cursor = Cursors.Default;
      }
      else if (context.GetGraph() != null) {
        switch (MouseMode) {
          case GraphMouseMode.Zoom:
            Cursor = zoomCursor;
            break;
          case GraphMouseMode.Drag:
            Cursor = panCursor;
            break;
          default:
            Cursor = Cursors.Default;
            break;
        }
      }
      else {
        Cursor = Cursors.Default;
      }

      // Handle dragging if the user is dragging.
      if (GraphDragMode.Drag == dragMode) {
        SizeF primaryOffset, altOffset;
        // The offsets come from the drag-start context and the current context, split into primary
        // and alternate offsets.
        CalculateContextOffsets(dragStartContext, context, out primaryOffset, out altOffset);
        // Only a SingleLineGraph under the drag start is panned. Both limits of each axis shift by
        // the same offset, so the range is kept unless AdjustForMinRange changes it.
        if (dragStartContext.GetGraph() is SingleLineGraph graph) {
          float min, max;
          min = graph.XAxis.Min + primaryOffset.Width;
          max = graph.XAxis.Max + primaryOffset.Width;
          graph.XAxis.Min = min;
          graph.XAxis.Max = max;
          graph.XAxis.AdjustForMinRange();

          // Update YAxis.
          min = graph.YAxis.Min + primaryOffset.Height;
          max = graph.YAxis.Max + primaryOffset.Height;
          graph.YAxis.Min = min;
          graph.YAxis.Max = max;
          graph.YAxis.AdjustForMinRange();

          // Update the alternate X axis.
          min = graph.AltXAxis.Min + altOffset.Width;
          max = graph.AltXAxis.Max + altOffset.Width;
          graph.AltXAxis.Min = min;
          graph.AltXAxis.Max = max;
          graph.AltXAxis.AdjustForMinRange();

          // Update AltYAxis.
          min = graph.AltYAxis.Min + altOffset.Height;
          max = graph.AltYAxis.Max + altOffset.Height;
          graph.AltYAxis.Min = min;
          graph.AltYAxis.Max = max;
          graph.AltYAxis.AdjustForMinRange();
        }
      }
    }

    /// <summary>
    /// Keys the label editor claims are treated as input keys, so they reach the control's key
    /// events instead of dialog navigation.
    /// </summary>
    protected override bool IsInputKey(Keys keyData) {
      if (labelEditor.WantsKey(keyData))
        return true;
      return base.IsInputKey(keyData);
    }

    protected override bool IsInputChar(char charCode) {
      if (labelEditor.WantsChar(charCode))
        return true;
      return base.IsInputChar(charCode);
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
      // The label editor gets command keys first. Returning true stops the base processing.
      if (labelEditor.HandleCmdKey(ref msg, keyData))
        return true;
      return base.ProcessCmdKey(ref msg, keyData);
    }

    protected override void OnKeyUp(KeyEventArgs e) {
      base.OnKeyUp(e);
    }

    /// <summary>
    /// A graph hosted in a StackedLineGraph leaves layout to its parent. A standalone graph
    /// recomputes its own margins and layout.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void OnMarginsChanged(object sender, EventArgs e) {
      // If this is being hosted within a StackedLineGraph we want to call UpdateRecommendedMargins() on our parent.
      if (!(Parent is StackedLineGraph)) {
        UpdateRecommendedMargins();
        InvalidateLayout();
      }
      else {
        var stackedGraph = Parent as StackedLineGraph;
        if (stackedGraph != null) stackedGraph.InvalidateLayout();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public GraphContext GetContextAt(Point p) {
      return GetContext(p);
    }
  }
}
