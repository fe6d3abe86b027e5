using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IView = IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD;
using ViewControlBase = IXDAREN.PJDKPLLKNMHGBFDLPODMPMMNGCEALEGEIIDE;

namespace Fennoro.Apps.DisplayLog.Groups {
    /// <summary>
    /// The pre panel fills the left half and the post panel the right half. Each half must hold
    /// the wider panel, so the minimum width is twice the wider one's and the minimum height the
    /// taller one's.
    /// </summary>
    public class PrePostGroupView : ViewControlBase, IPrePostGroupView {
        private Control preView;
        private Control postView;
        private bool disposed;

        public void SetLogViews(IView pre, IView post) {
            if(preView != null) {
                throw new InvalidOperationException();
            }
            if(pre == null || post == null) {
                throw new ArgumentNullException();
            }
            preView = (Control)pre;
            postView = (Control)post;
            pre.DesiredMinSizeChanged += OnChildDesiredMinSizeChanged;
            post.DesiredMinSizeChanged += OnChildDesiredMinSizeChanged;
            SuspendLayout();
            Controls.Add(preView);
            Controls.Add(postView);
            ResumeLayout(false);
            PerformLayout();
            OnDesiredMinSizeChanged();
        }

        private void OnChildDesiredMinSizeChanged(object sender, EventArgs e) {
            // The panels may still raise it while they are disposed with this view.
            if(!disposed) {
                OnDesiredMinSizeChanged();
            }
        }

        protected override void OnLayout(LayoutEventArgs e) {
            if(!disposed && preView != null) {
                preView.Location = new Point(0, 0);
                preView.Size = new Size(Width / 2, Height);
                // The right half takes the remainder, so an odd width loses no column.
                postView.Location = new Point(preView.Right, 0);
                postView.Size = new Size(Width - postView.Left, Height);
            }
            base.OnLayout(e);
        }

        public override Size DesiredMinSize {
            get {
                if(preView == null) {
                    return new Size(0, 0);
                }
                Size pre = ((IView)preView).DesiredMinSize;
                Size post = ((IView)postView).DesiredMinSize;
                return new Size(2 * Math.Max(pre.Width, post.Width), Math.Max(pre.Height, post.Height));
            }
        }

        protected override void Dispose(bool disposing) {
            if(!disposed) {
                disposed = true;
                // A disposed child leaves Controls, so the children are taken from a copy.
                foreach(Control child in Controls.Cast<Control>().ToArray()) {
                    child.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
