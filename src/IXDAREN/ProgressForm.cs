/*
 * Shows a fixed dialog with a message label above a progress bar, sized to the measured message
 * and centred on the primary monitor. The public constructor builds the layout, sets the bar's
 * range and step, and starts the bar at its minimum. Each Step call advances the bar by that step.
 * Setting Message replaces the label text and runs layout again.
 */
using Fennoro.Misc;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IXDAREN
{
    public class ProgressForm : Form
    {
        #region Fields

        private Label messageLabel;
        private ProgressBar progressBar;
        private bool continuous;

        #endregion

        #region Properties

        public bool Continuous
        {
            get
            {
                return continuous;
            }
        }

        public string Message
        {
            get
            {
                return messageLabel.Text;
            }
            set
            {
                messageLabel.Text = value;
                PerformLayout();
            }
        }

        #endregion

        #region Constructors

        private ProgressForm()
        {
        }

        public ProgressForm(string head, string msg, int min, int max, int step)
        {
            Size size = SystemInformation.PrimaryMonitorSize;
            using (Graphics graphics = CreateGraphics())
            {
                int distance = 15;
                int distanceSmall = 8;
                messageLabel = new Label();
                progressBar = new ProgressBar();
                DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL(messageLabel, new Point(distance, distance), msg, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(83494), Font, graphics);
                // Widens the label by 10 percent, for example 200 pixels becomes 220.
                messageLabel.Width = (int)Math.Round(1.1 * messageLabel.Width);
                progressBar.Location = new Point(messageLabel.Left, messageLabel.Bottom + distanceSmall);
                // The bar is as wide as the label, or as 15 times a value computed from the
                // graphics and the form font if that is wider.
                progressBar.Width = Math.Max(messageLabel.Width, (int)Math.Round((double)(15.0f * BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ(graphics, Font))));
                progressBar.Minimum = min;
                progressBar.Maximum = max;
                progressBar.Value = min;
                progressBar.Step = step;
                SuspendLayout();
                Text = head;
                // Adds the same 15-pixel margin on the right and bottom as on the left and top;
                // for example, a bar ending at 315,60 gives a client size of 330x75.
                ClientSize = new Size(progressBar.Right + distance, progressBar.Bottom + distance);
                // Centres the window's outer size on the primary monitor's dimensions; on
                // 1920x1080 with a width of 346, x is (1920-346)/2 = 787.
                Location = new Point((size.Width - Width) / 2, (size.Height - Height) / 2);
                MinimizeBox = false;
                MaximizeBox = false;
                SizeGripStyle = SizeGripStyle.Hide;
                ShowInTaskbar = false;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                Controls.Add(messageLabel);
                Controls.Add(progressBar);
                ResumeLayout();
                graphics.Dispose();
            }
        }

        #endregion

        #region

        public void Step()
        {
            // Adds Step to the bar's Value, and WinForms caps the result at Maximum.
            progressBar.PerformStep();
        }

        #endregion

        /// <summary>
        /// Disposes both child controls before the base form, whatever the disposing flag is.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            messageLabel.Dispose();
            progressBar.Dispose();
            base.Dispose(disposing);
        }
    }
}
