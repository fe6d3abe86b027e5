/*
 * A fixed-border dialog that shows a message above a progress bar, sized from the message text and
 * font and centered on the primary monitor. The public constructor does all layout once, and
 * callers then advance the bar with Step or change the text through Message.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace ProgressDialogs {
    public class ProgressDialog : System.Windows.Forms.Form {
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.ProgressBar progressBar;
        private bool cancelled;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ProgressDialog() {
            ModuleGuard.Runtime.Initialize();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProgressDialog(string title, string message, int minimum, int maximum, int step) {
            ModuleGuard.Runtime.Initialize();
            var screenSize = System.Windows.Forms.SystemInformation.PrimaryMonitorSize;
            var graphics = this.CreateGraphics();

            int margin = 15;
            int spacing = 8;
            messageLabel = new Label();
            progressBar = new ProgressBar();
            LayoutHelper.Labels.Place(messageLabel, new System.Drawing.Point(margin, margin), message, Resources.Strings.Get(30854), Font, graphics);
            // Widens the placed label by ten percent, so a 200 px label becomes 220 px.
            messageLabel.Width = (int) Math.Round(1.1 * messageLabel.Width);
            progressBar.Location = new System.Drawing.Point(messageLabel.Left, messageLabel.Bottom + spacing);
            // The bar is at least fifteen line heights wide, so with a 14 px line height it is
            // never under 210 px, even for a short message.
            progressBar.Width = Math.Max(messageLabel.Width, (int) Math.Round((double) (15f * FontMetrics.Lines.GetLineHeight(graphics, Font))));
            progressBar.Minimum = minimum;
            progressBar.Maximum = maximum;
            progressBar.Value = minimum;
            progressBar.Step = step;

            SuspendLayout();
            Text = title;
            // The client area ends one margin past the bar, matching the margin at the top-left.
            ClientSize = new System.Drawing.Size(progressBar.Right + margin, progressBar.Bottom + margin);
            // Width and Height are the outer window size once ClientSize is set, so the whole
            // window, border included, is centered.
            Location = new Point((screenSize.Width - Width) / 2, (screenSize.Height - Height) / 2);
            MinimizeBox = MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(messageLabel);
            Controls.Add(progressBar);
            ResumeLayout();
            // The Graphics was needed only to measure text during sizing.
            graphics.Dispose();
        }
        public string Message {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return messageLabel.Text;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                messageLabel.Text = value;
                PerformLayout();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Step() {
            // Advances by the constructor's step, and PerformStep does not go past Maximum.
            progressBar.PerformStep();
        }
        public bool Cancelled {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return cancelled;
            }
        }
    }
}
