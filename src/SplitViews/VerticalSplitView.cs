/*
 * Arranges two child views in a column, the top one taking the upper half and the bottom one the
 * rest, and reports a combined minimum size. SetViews must be called once, before DesiredMinSize
 * is read, because that getter casts both stored children. When either child's minimum size
 * changes, the container raises its own change event so its parent can re-query. After disposal,
 * layout and forwarded events stop, and DesiredMinSize throws.
 */
using IView = IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD;
using ViewControlBase = IXDAREN.PJDKPLLKNMHGBFDLPODMPMMNGCEALEGEIIDE;
using SplitViews;
using Runtime;
using Resources;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace SplitViews {
    public class VerticalSplitView: ViewControlBase {
        private bool isDisposed;
        private Control topView;
        private Control bottomView;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public VerticalSplitView() {
            Bootstrap.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetViews(IView a, IView b) {
            // A second call throws, even with different views, so the children are fixed after the
            // first call.
            if(this.topView != null) {
                throw new System.InvalidOperationException();
            }

            if(a == null || b == null) {
                throw new System.ArgumentNullException();
            }

            this.topView = (Control)a;
            a.DesiredMinSizeChanged += this.OnChildDesiredMinSizeChanged;

            this.bottomView = (Control)b;
            b.DesiredMinSizeChanged += this.OnChildDesiredMinSizeChanged;

            // Suspending layout means the two additions produce a single layout pass, which
            // PerformLayout then forces.
            this.SuspendLayout();
            this.Controls.Add(topView);
            this.Controls.Add(bottomView);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnChildDesiredMinSizeChanged(object a, System.EventArgs b) {
            if(this.isDisposed) {
                return;
            }

            this.OnDesiredMinSizeChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLayout(LayoutEventArgs a) {
            // Layout does nothing until both children are set.
            if(!this.isDisposed && this.topView != null && this.bottomView != null) {
                this.topView.Location = new System.Drawing.Point(0, 0);
                // Integer division puts an odd pixel in the bottom half: with Height 101 the top
                // gets 50, and the bottom starts at 50 and gets 51.
                this.topView.Size = new System.Drawing.Size(this.Width, this.Height / 2);
                this.bottomView.Location = new System.Drawing.Point(0, this.topView.Bottom);
                this.bottomView.Size = new System.Drawing.Size(this.Width, this.Height - this.bottomView.Top);
            }

            base.OnLayout(a);
        }

        public override System.Drawing.Size DesiredMinSize {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if(this.isDisposed) {
                    throw new System.ObjectDisposedException(StringTable.GetString(29016));
                }

                System.Drawing.Size a = ((IView)this.topView).DesiredMinSize;
                System.Drawing.Size b = ((IView)this.bottomView).DesiredMinSize;

                // Each half gets equal height, so the larger minimum height is doubled. Top 80x30
                // and bottom 60x50 give 80x100.
                return new System.Drawing.Size(System.Math.Max(a.Width, b.Width), 2 * System.Math.Max(a.Height, b.Height));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool a) {
            // The flag makes children disposed only once across repeated Dispose calls, and it
            // also silences their forwarded events.
            if(!this.isDisposed) {
                foreach(object c in this.Controls) {
                    ((Control)c).Dispose();
                }

                this.isDisposed = true;
            }
            base.Dispose(a);
        }

        public IView View {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this;
            }
        }
    }
}
