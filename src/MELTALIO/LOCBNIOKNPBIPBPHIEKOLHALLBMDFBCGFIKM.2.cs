using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Fennoro.Components.Graphing;
using System.Runtime.CompilerServices;

namespace MELTALIO {
  /// <summary>
  /// Abstract base class for a graph control.
  /// </summary>
  public abstract partial class LOCBNIOKNPBIPBPHIEKOLHALLBMDFBCGFIKM : Control, JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF, CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK {
        /// <summary>
        /// Paginates the graph depending on which axes are being hovered.
        /// </summary>
        /// <returns>True if the pagination was handled, false otherwise.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HandlePagination(System.Windows.Forms.MouseEventArgs e) {
      // Check if the mouse is hovering over a valid pagination area.
      var graph = (Fennoro.Components.Graphing.StackedLineGraph)(object)this;
      if (GraphDragMode.NavNext == CJCKONAOBEGBMHHPIGHINPAEGHGBOOBBIKBM) {
        if (ILPLPKNMPJODAOBHEFONAHBCHCBHJMFHMPJK) {
          // A negative pending start means no paging step is in progress, so paging begins from
          // the current viewport and the timer is started.
          if (EIBIELOANLBEBEAFNHDDJNPBNCBPEDFNMDBB < 0) {
            int nextStart = graph.ViewportStart + 1;
            // The next start must leave a full ViewportLength inside Count. Example: Count 10,
            // length 4 allows starts 0 through 6.
            if (nextStart < graph.Count && nextStart + graph.ViewportLength <= graph.Count) {
              EIBIELOANLBEBEAFNHDDJNPBNCBPEDFNMDBB = nextStart;
              IEFPCMGHGLNGOJEHPJFFKBNGAFNJFIJIGIDG.Start();
              Invalidate(CCDNHINAGFOBNONBOOHAGGKNIBNNPDKEHEHO);
            }
          }
          else {
            // While a step is pending, further requests add onto the pending start rather than the
            // viewport, so repeated hovers keep going forward.
            int pendingStart = EIBIELOANLBEBEAFNHDDJNPBNCBPEDFNMDBB + 1;
            if (pendingStart < graph.Count && pendingStart + graph.ViewportLength <= graph.Count) {
              EIBIELOANLBEBEAFNHDDJNPBNCBPEDFNMDBB = pendingStart;
              // When the timer has already stopped, the pending start is applied at once and reset
              // to -1 so the next request starts fresh.
              if (!IEFPCMGHGLNGOJEHPJFFKBNGAFNJFIJIGIDG.Enabled) {
                graph.SetViewport(EIBIELOANLBEBEAFNHDDJNPBNCBPEDFNMDBB, graph.ViewportLength);
                EIBIELOANLBEBEAFNHDDJNPBNCBPEDFNMDBB = -1;
              }
              Invalidate(CCDNHINAGFOBNONBOOHAGGKNIBNNPDKEHEHO);
            }
          }
          // Returns true whenever the area is hovered, even when the edge is reached, so callers
          // skip normal click and move handling.
          return true;
        }
        return false;
      }
      else if (GraphDragMode.NavPrev == CJCKONAOBEGBMHHPIGHINPAEGHGBOOBBIKBM) {
        if (MFICBCABMJAGJIKLGIDHNLOEBCGPJBNPBOBP) {
          if (EIBIELOANLBEBEAFNHDDJNPBNCBPEDFNMDBB < 0) {
            if (graph.ViewportStart > 0) {
              EIBIELOANLBEBEAFNHDDJNPBNCBPEDFNMDBB = graph.ViewportStart - 1;
              IEFPCMGHGLNGOJEHPJFFKBNGAFNJFIJIGIDG.Start();
              Invalidate(EAMOFFBFPPMIKENOFMBMALAFGCAGPCIOGCMG);
            }
          }
          else if (EIBIELOANLBEBEAFNHDDJNPBNCBPEDFNMDBB > 0) {
            EIBIELOANLBEBEAFNHDDJNPBNCBPEDFNMDBB--;
            if (!IEFPCMGHGLNGOJEHPJFFKBNGAFNJFIJIGIDG.Enabled) {
              graph.SetViewport(EIBIELOANLBEBEAFNHDDJNPBNCBPEDFNMDBB, graph.ViewportLength);
              EIBIELOANLBEBEAFNHDDJNPBNCBPEDFNMDBB = -1;
            }
            Invalidate(CCDNHINAGFOBNONBOOHAGGKNIBNNPDKEHEHO);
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
      GKBJOOGNIKNFLFBBFBKEAKIFEMLOBLEJDOAP context = GetContext(new Point(e.X, e.Y));

      // Paging takes priority; when it handles the event, no zoom or cursor change happens.
      if (this is StackedLineGraph && HandlePagination(e))
        return;

      // Zoom in/out if the user is in zoom mode.
      if (GraphDragMode.ZoomIn == CJCKONAOBEGBMHHPIGHINPAEGHGBOOBBIKBM) {
        ZoomIn(context);
      }
      else if (GraphDragMode.ZoomOut == CJCKONAOBEGBMHHPIGHINPAEGHGBOOBBIKBM) {
        ZoomOut(context);
      }

      // We might've zoomed with the mouse just now, so do a cursor update if needed.
      if (context.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD() == null) {
        Cursor = System.Windows.Forms.Cursors.Default;
      }
      else {
        Cursor = IOILPICELOHGCJCNEIIALAFEODGMONBPADNF;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ZoomAxis(Axis axis, float factor, float center) {
      float range = axis.Range * factor;
      // Keeps the value under center fixed while scaling the range. Example: Min 0, Max 100,
      // factor 0.75, center 40 gives Min 10, Max 85, and 40 sits at the same fraction of the axis
      // before and after.
      float x = center * (1 - factor) + factor * axis.Min;
      axis.Min = x;
      axis.Max = x + range;
      axis.AdjustForMinRange();
    }

    /// <summary>
    /// Zooms in or out.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Zoom(GKBJOOGNIKNFLFBBFBKEAKIFEMLOBLEJDOAP context, float factor) {
      ZoomAxis(BBHNNIDNLDGDMEPDMAGKPEMMOIHJLBGLIMED, factor, context.MNLEBFADDNIDBGMJPFCDIPEPKBCELKEAHKBH().X);
      ZoomAxis(context.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD().YAxis, factor, context.MNLEBFADDNIDBGMJPFCDIPEPKBCELKEAHKBH().Y);
      if (context.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD().AltXAxisInUse)
        ZoomAxis(NBFLMMFNNDCDOBKADECIGDOAKMHPJNKKGJMF, factor, context.KHAACIKMLKAEPCIPFMOMFHMEMCFDEFIIFNKP().X);
      if (context.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD().AltYAxisInUse)
        ZoomAxis(context.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD().AltYAxis, factor, context.KHAACIKMLKAEPCIPFMOMFHMEMCFDEFIIFNKP().Y);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ZoomIn(GKBJOOGNIKNFLFBBFBKEAKIFEMLOBLEJDOAP context) {
      // A click on a plot other than the current one zooms using a stored context rather than the
      // clicked point.
      if (context.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD() != DCJLNBHJPHDDGGIFNEONNIEOMLIKIKHKLDPN.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD())
        context = LKKPFMPJLCLNNBDLOMONJFNDGGGBDBGIGABL;
      var yAxis = DCJLNBHJPHDDGGIFNEONNIEOMLIKIKHKLDPN.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD().YAxis;
      var altYAxis = DCJLNBHJPHDDGGIFNEONNIEOMLIKIKHKLDPN.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD().AltYAxis;
      // The axis limits are captured before any change so that ZoomOut can restore them and so
      // that an unchanged zoom can be detected below.
      PAKFJIBCAIKOJKAPDIIICHNNHAHGCJECPKEG state = new PAKFJIBCAIKOJKAPDIIICHNNHAHGCJECPKEG(DCJLNBHJPHDDGGIFNEONNIEOMLIKIKHKLDPN.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD(), BBHNNIDNLDGDMEPDMAGKPEMMOIHJLBGLIMED.Min, BBHNNIDNLDGDMEPDMAGKPEMMOIHJLBGLIMED.Max, yAxis.Min, yAxis.Max, NBFLMMFNNDCDOBKADECIGDOAKMHPJNKKGJMF.Min, NBFLMMFNNDCDOBKADECIGDOAKMHPJNKKGJMF.Max, altYAxis.Min, altYAxis.Max); if (DHIKHMIKADJBFMJDFKJPIFKFELDPOOLMFMEJ) {
        // With this flag set, zooming scales every axis by 0.75 around the context point instead
        // of fitting the axes to a selected rectangle.
        Zoom(DCJLNBHJPHDDGGIFNEONNIEOMLIKIKHKLDPN, 0.75f);
      }
      else {
        // The new primary axis limits are taken from a rectangle between two points, so a drag
        // selection sets the visible area directly.
        var bounds = GFDJAOHDNOIPGOHEMKBIJINIGOMJBGJGCJGC(DCJLNBHJPHDDGGIFNEONNIEOMLIKIKHKLDPN.BFIJJFDILBFIOCPJBDLINPFJAEBHGPFJLNDO, context.BFIJJFDILBFIOCPJBDLINPFJAEBHGPFJLNDO);
        BBHNNIDNLDGDMEPDMAGKPEMMOIHJLBGLIMED.Min = bounds.Left;
        BBHNNIDNLDGDMEPDMAGKPEMMOIHJLBGLIMED.Max = bounds.Right;
        BBHNNIDNLDGDMEPDMAGKPEMMOIHJLBGLIMED.AdjustForMinRange();
        yAxis.Min = bounds.Top;
        yAxis.Max = bounds.Bottom;
        yAxis.AdjustForMinRange();
        // The secondary bounds are only computed when at least one secondary axis is in use.
        if (AltXAxisInUse || DCJLNBHJPHDDGGIFNEONNIEOMLIKIKHKLDPN.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD().AltYAxisInUse) {
          var altBounds = GFDJAOHDNOIPGOHEMKBIJINIGOMJBGJGCJGC(DCJLNBHJPHDDGGIFNEONNIEOMLIKIKHKLDPN.NANKLLEHDBFIJEPNFHOBOHBJBIBAKOKGJKIG, context.KHAACIKMLKAEPCIPFMOMFHMEMCFDEFIIFNKP());
          if (AltXAxisInUse) {
            NBFLMMFNNDCDOBKADECIGDOAKMHPJNKKGJMF.Min = altBounds.Left;
            NBFLMMFNNDCDOBKADECIGDOAKMHPJNKKGJMF.Max = altBounds.Right;
            NBFLMMFNNDCDOBKADECIGDOAKMHPJNKKGJMF.AdjustForMinRange();
          }
          if (DCJLNBHJPHDDGGIFNEONNIEOMLIKIKHKLDPN.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD().AltYAxisInUse) {
            altYAxis.Min = altBounds.Top;
            altYAxis.Max = altBounds.Bottom;
            altYAxis.AdjustForMinRange();
          }
        }
      }
      // A state is pushed only when some axis limit actually moved, so a click that changes
      // nothing does not add an extra step to undo.
      var changed = BBHNNIDNLDGDMEPDMAGKPEMMOIHJLBGLIMED.Min != state.MMAHKGLANAABJOFMKDEADIGEDGGJGJDHFDEC || BBHNNIDNLDGDMEPDMAGKPEMMOIHJLBGLIMED.Max != state.EJJCFMFPPKNLFCMCEDNEDFKJNPOJMBNCEFGO || yAxis.Min != state.ADGAHKDNKMIONPIGGKECBJCLIECENAKEIAAF || yAxis.Max != state.OGLDNIMEKGMIJIKLAGPOPILEOOHJHMMHJGCJ || NBFLMMFNNDCDOBKADECIGDOAKMHPJNKKGJMF.Min != state.ELNKLAJPCFMPMNLAAEBGBDOBGMDHDFFPPBFN || NBFLMMFNNDCDOBKADECIGDOAKMHPJNKKGJMF.Max != state.NFIPFGDOHDANGFBOMOFKEJHOEOJPEEEMOHHB || altYAxis.Min != state.IIGJJGEMHNJFMHBELFCNAAGBKPOMAANDCCBK || altYAxis.Max != state.LEEAEJPKANACPMPIECPDFGKDGEOEKCMODEDG;
      if (changed) {
        // A zoom-history stack only holds states from one plot: zooming a different plot drops the
        // older entries before this one is pushed.
        if (GDNEJKMPJJFEEOLGKOBNCNLGCAIAMGOPJDGC.Count > 0 && ((PAKFJIBCAIKOJKAPDIIICHNNHAHGCJECPKEG)GDNEJKMPJJFEEOLGKOBNCNLGCAIAMGOPJDGC.Peek()).MIEBDBPKICMKLFFJGMPJBHNBDMFBCIGODNGK != state.MIEBDBPKICMKLFFJGMPJBHNBDMFBCIGODNGK)
          GDNEJKMPJJFEEOLGKOBNCNLGCAIAMGOPJDGC.Clear();
        GDNEJKMPJJFEEOLGKOBNCNLGCAIAMGOPJDGC.Push(state);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ZoomOut(GKBJOOGNIKNFLFBBFBKEAKIFEMLOBLEJDOAP context) {
      // Zooming out only affects the current plot; clicks on other plots are ignored.
      if (context.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD() == DCJLNBHJPHDDGGIFNEONNIEOMLIKIKHKLDPN.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD()) {
        var yAxis = context.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD().YAxis;
        var altYAxis = context.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD().AltYAxis;
        // An empty stack yields null, which falls through to a plain zoom out by the inverse
        // factor.
        PAKFJIBCAIKOJKAPDIIICHNNHAHGCJECPKEG state = (PAKFJIBCAIKOJKAPDIIICHNNHAHGCJECPKEG)(GDNEJKMPJJFEEOLGKOBNCNLGCAIAMGOPJDGC.Count > 0 ? GDNEJKMPJJFEEOLGKOBNCNLGCAIAMGOPJDGC.Pop() : null);
        // A saved state from another plot is not applied here; the popped entry is discarded and a
        // scaled zoom out is done instead.
        if (state == null || state.MIEBDBPKICMKLFFJGMPJBHNBDMFBCIGODNGK != context.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD())
          Zoom(context, 1.33333333f);
        else {
          BBHNNIDNLDGDMEPDMAGKPEMMOIHJLBGLIMED.Min = state.MMAHKGLANAABJOFMKDEADIGEDGGJGJDHFDEC;
          BBHNNIDNLDGDMEPDMAGKPEMMOIHJLBGLIMED.Max = state.EJJCFMFPPKNLFCMCEDNEDFKJNPOJMBNCEFGO;
          yAxis.Min = state.ADGAHKDNKMIONPIGGKECBJCLIECENAKEIAAF;
          yAxis.Max = state.OGLDNIMEKGMIJIKLAGPOPILEOOHJHMMHJGCJ;
          // Secondary limits are restored only for axes still in use, so their saved values are
          // otherwise left unused.
          if (AltXAxisInUse) {
            NBFLMMFNNDCDOBKADECIGDOAKMHPJNKKGJMF.Min = state.ELNKLAJPCFMPMNLAAEBGBDOBGMDHDFFPPBFN;
            NBFLMMFNNDCDOBKADECIGDOAKMHPJNKKGJMF.Max = state.NFIPFGDOHDANGFBOMOFKEJHOEOJPEEEMOHHB;
          }
          if (context.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD().AltYAxisInUse) {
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
      // When paging handles the move, cursor and drag updates are skipped for this event.
      if (this is StackedLineGraph && HandlePagination(e))
        return;

      // Handle cursor.
      if (!base.ClientRectangle.Contains(context.IIEOBBDCBHPELDNKLNHBEKHELBNNIDPNLHCH)) {
        Cursor = Cursors.Default;
      }
      else if (context.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD() != null) {
        switch (MouseMode) {
          case GraphMouseMode.Zoom:
            Cursor = IOILPICELOHGCJCNEIIALAFEODGMONBPADNF;
            break;
          case GraphMouseMode.Drag:
            Cursor = HGIALMDJIOCHHBDPPEJEDCECFGKFINAHNKNA;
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
      if (GraphDragMode.Drag == CJCKONAOBEGBMHHPIGHINPAEGHGBOOBBIKBM) {
        SizeF primaryOffset, altOffset;
        // Offsets are worked out separately for the primary and secondary axes, as they may have
        // different scales.
        LFNHNCNFDJKEBGAJGBPDHLOBKIPJDOEEMKOE(DCJLNBHJPHDDGGIFNEONNIEOMLIKIKHKLDPN, context, out primaryOffset, out altOffset);
        // Panning only applies when the current plot is a SingleLineGraph.
        if (DCJLNBHJPHDDGGIFNEONNIEOMLIKIKHKLDPN.MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD() is SingleLineGraph graph) {
          float min, max;
          // Min and Max move by the same offset, so the range is kept and only the position
          // changes.
          min = graph.BBHNNIDNLDGDMEPDMAGKPEMMOIHJLBGLIMED.Min + primaryOffset.Width;
          max = graph.BBHNNIDNLDGDMEPDMAGKPEMMOIHJLBGLIMED.Max + primaryOffset.Width;
          graph.BBHNNIDNLDGDMEPDMAGKPEMMOIHJLBGLIMED.Min = min;
          graph.BBHNNIDNLDGDMEPDMAGKPEMMOIHJLBGLIMED.Max = max;
          // Each axis is adjusted after panning so its range stays at or above the allowed
          // minimum.
          graph.BBHNNIDNLDGDMEPDMAGKPEMMOIHJLBGLIMED.AdjustForMinRange();

          // Update YAxis.
          min = graph.YAxis.Min + primaryOffset.Height;
          max = graph.YAxis.Max + primaryOffset.Height;
          graph.YAxis.Min = min;
          graph.YAxis.Max = max;
          graph.YAxis.AdjustForMinRange();

          // Update the alternate X axis.
          min = graph.NBFLMMFNNDCDOBKADECIGDOAKMHPJNKKGJMF.Min + altOffset.Width;
          max = graph.NBFLMMFNNDCDOBKADECIGDOAKMHPJNKKGJMF.Max + altOffset.Width;
          graph.NBFLMMFNNDCDOBKADECIGDOAKMHPJNKKGJMF.Min = min;
          graph.NBFLMMFNNDCDOBKADECIGDOAKMHPJNKKGJMF.Max = max;
          graph.NBFLMMFNNDCDOBKADECIGDOAKMHPJNKKGJMF.AdjustForMinRange();

          // Update AltYAxis.
          min = graph.AltYAxis.Min + altOffset.Height;
          max = graph.AltYAxis.Max + altOffset.Height;
          graph.AltYAxis.Min = min;
          graph.AltYAxis.Max = max;
          graph.AltYAxis.AdjustForMinRange();
        }
      }
    }

    protected override bool IsInputKey(Keys keyData) {
      // Keys claimed by this handler reach the control as input instead of being used for focus
      // navigation.
      if (BJFKLNIDJMDDJEPEMBFICLKGDPBIKJIDBBKL.DLPPEJNHLLEJOJEEOMBAIBAGFDALCJMGCDIE(keyData))
        return true;
      return base.IsInputKey(keyData);
    }

    protected override bool IsInputChar(char charCode) {
      if (BJFKLNIDJMDDJEPEMBFICLKGDPBIKJIDBBKL.LNMKJGLFLNFMHDAKJMNEPHMMNDMJEJKIJLGD(charCode))
        return true;
      return base.IsInputChar(charCode);
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
      // Returning true here marks the key as handled so the base class does not process it again.
      if (BJFKLNIDJMDDJEPEMBFICLKGDPBIKJIDBBKL.LGLECABLGKJDNLPJDJHHEKGLHNECFIMJOLDF(ref msg, keyData))
        return true;
      return base.ProcessCmdKey(ref msg, keyData);
    }

    protected override void OnKeyUp(KeyEventArgs e) {
      base.OnKeyUp(e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void OnMarginsChanged(object sender, EventArgs e) {
      // If this is being hosted within a StackedLineGraph we want to call UpdateRecommendedMargins() on our parent.
      if (!(Parent is StackedLineGraph)) {
        UpdateRecommendedMargins();
        EFCKKIBNFLJKHJMGNMMHAOADLBIOGADCGODF();
      }
      else {
        var stackedGraph = Parent as StackedLineGraph;
        if (stackedGraph != null) stackedGraph.EFCKKIBNFLJKHJMGNMMHAOADLBIOGADCGODF();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public GKBJOOGNIKNFLFBBFBKEAKIFEMLOBLEJDOAP GetContextAt(Point p) {
      return GetContext(p);
    }
  }
}
