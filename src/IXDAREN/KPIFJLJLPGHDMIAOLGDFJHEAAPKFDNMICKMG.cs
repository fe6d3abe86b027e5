/*
 * Hosts the views of an observable collection as hidden child controls and shows only the one
 * chosen as ActiveView, stretched to fill this control. Collection events keep the child controls
 * in step with the collection: inserted and replacing views are added hidden, removed ones are
 * taken out, and after each removal, replacement or clear the active view is reset to null if the
 * collection no longer holds it. The desired minimum size follows the active view and is raised
 * again whenever that view's own value changes or a different view is activated.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;

using KPIFJLJLPGHDMIAOLGDFJHEAAPKFDNMICKMG = IXDAREN.KPIFJLJLPGHDMIAOLGDFJHEAAPKFDNMICKMG;
using PJDKPLLKNMHGBFDLPODMPMMNGCEALEGEIIDE = IXDAREN.PJDKPLLKNMHGBFDLPODMPMMNGCEALEGEIIDE;
using MLCNCJLNEJKMEGBDMHGBDIHBCNPFLIOAPHMI = IXDAREN.MLCNCJLNEJKMEGBDMHGBDIHBCNPFLIOAPHMI;
using AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD = IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD;

namespace IXDAREN {
  public class KPIFJLJLPGHDMIAOLGDFJHEAAPKFDNMICKMG : PJDKPLLKNMHGBFDLPODMPMMNGCEALEGEIIDE, MLCNCJLNEJKMEGBDMHGBDIHBCNPFLIOAPHMI, AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD, IDisposable {
    [MethodImpl(MethodImplOptions.NoInlining)]
    public KPIFJLJLPGHDMIAOLGDFJHEAAPKFDNMICKMG(MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD> views) {
      HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
      this.views = views;
      this.views.Cleared += new EventHandler(OnViewsCleared);
      this.views.ItemChanged += new EventHandler<DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD>>(OnViewChanged);
      this.views.ItemRemoved += new EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD>>(OnViewRemoved);
      this.views.ItemInserted += new EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD>>(OnViewInserted);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void ValidateActiveView() {
      // Clearing goes through the ActiveView setter, so a view that has left the collection is
      // hidden, its size handler is detached, and the size change is raised.
      if (ActiveView != null && !views.Contains(ActiveView)) {
        ActiveView = null;
      }
    }

    readonly MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD> views;
    public MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD> Views {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        // Only this property checks the disposed flag; ActiveView and the layout code use the
        // field directly.
        if (disposed) throw new ObjectDisposedException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(83304));
        return views;
      }
    }

    AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD activeView;
    public AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD ActiveView {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        return activeView;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        // Assigning the same view again, including null over null, returns early, so no events or
        // layout happen.
        if (value == activeView) return;
        // Only members of views can be activated, while null deactivates.
        if (value != null && !views.Contains(value)) throw new InvalidOperationException();

        // The old view is hidden and its handler detached first, so its later size changes no
        // longer reach this control.
        if (activeView != null) {
          activeView.DesiredMinSizeChanged -= new EventHandler(OnActiveViewDesiredMinSizeChanged);
          ((Control)activeView).Visible = false;
        }

        activeView = value;
        if (activeView != null) {
          ((Control)activeView).Visible = true;
          activeView.DesiredMinSizeChanged += new EventHandler(OnActiveViewDesiredMinSizeChanged);
        }
        // Raised on every real change, even to null, because DesiredMinSize then drops to 0 by 0.
        OnDesiredMinSizeChanged();
        // Layout is skipped when deactivating, since there is no view to position.
        if (activeView != null) {
          this.PerformLayout();
        }
      }
    }

    public override Size DesiredMinSize {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        if (ActiveView != null) return ActiveView.DesiredMinSize;
        else return new Size(0, 0);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void OnLayout(LayoutEventArgs levent) {
      // The active view is placed at the origin with this control's full size; other child views
      // keep their bounds but stay hidden.
      if (ActiveView != null) {
        ((Control)ActiveView).Location = new Point(0, 0);
        ((Control)ActiveView).Size = this.Size;
      }
      base.OnLayout(levent);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void OnActiveViewDesiredMinSizeChanged(object sender, EventArgs args) {
      OnDesiredMinSizeChanged();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Dispose() {
      Dispose(true);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    ~KPIFJLJLPGHDMIAOLGDFJHEAAPKFDNMICKMG() {
      Dispose(false);
    }

    bool disposed;
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void Dispose(bool disposing) {
      // Makes a second Dispose call, or the finalizer after Dispose, do nothing.
      if (disposed) return;
      disposed = true;
      // Finalization is suppressed only on an explicit Dispose call; the finalizer passes false
      // and skips it.
      if (disposing) {
        GC.SuppressFinalize(this);
      }
      base.Dispose(disposing);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void OnViewsCleared(object sender, EventArgs args) {
      // Removes every child control, then deactivates the active view if the emptied collection no
      // longer holds it.
      this.Controls.Clear();
      ValidateActiveView();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void OnViewChanged(object sender, DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD> e) {
      // The control from HEGCEPBJKHNDBDFNNPEOEDKFCAJCDOOKJHOE is removed and the one from
      // NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF is added hidden, so the replacement stays invisible
      // until it is activated.
      this.Controls.Remove((Control)e.HEGCEPBJKHNDBDFNNPEOEDKFCAJCDOOKJHOE());
      ((Control)e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()).Visible = false;
      this.Controls.Add((Control)e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
      ValidateActiveView();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void OnViewRemoved(object sender, LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD> e) {
      this.Controls.Remove((Control)e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
      ValidateActiveView();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    void OnViewInserted(object sender, LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD> e) {
      ((Control)e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()).Visible = false;
      // Views are hidden before being added, so a new view never shows beside the active one.
      this.Controls.Add((Control)e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF());
    }

  }

}
