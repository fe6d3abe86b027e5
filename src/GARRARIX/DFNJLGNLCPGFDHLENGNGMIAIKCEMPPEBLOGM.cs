using System.Drawing;
using System.Windows.Forms;

namespace GARRARIX
{
    /// <summary>
    /// The "Reset Scale" dialog of the SWL graph view (EFHLBIBE…): it asks whether the graph scaling is to be reset to
    /// the default values of the current data set; OK confirms, Cancel keeps the scaling.
    /// </summary>
    public class DFNJLGNLCPGFDHLENGNGMIAIKCEMPPEBLOGM : Form
    {
        public DFNJLGNLCPGFDHLENGNGMIAIKCEMPPEBLOGM()
        {
            Label message = new Label { Text = "Resets the graph scaling to default values based on the current data set.", Location = new Point(12, 12), Size = new Size(280, 36) };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(136, 56) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(217, 56) };
            Text = "Reset Scale";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(304, 91);
            Controls.AddRange(new Control[] { message, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
