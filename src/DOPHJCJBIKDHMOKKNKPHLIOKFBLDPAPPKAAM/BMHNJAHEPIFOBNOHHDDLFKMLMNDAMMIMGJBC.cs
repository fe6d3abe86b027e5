using System;
using System.Drawing;
using System.Windows.Forms;

namespace DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM
{
    /// <summary>
    /// The properties dialog: hosts one properties editor above OK and Cancel. The editor's values
    /// are loaded each time the dialog is shown; OK applies them when the editor validates them.
    /// </summary>
    public class BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC : Form
    {
        private const int Margin = 8;

        private readonly IPropertiesEditor editor;

        private readonly Panel page;

        private readonly Button okButton;

        private readonly Button cancelButton;

        public BMHNJAHEPIFOBNOHHDDLFKMLMNDAMMIMGJBC(IPropertiesEditor editor)
        {
            if (editor == null)
            {
                throw new ArgumentNullException();
            }
            this.editor = editor;
            Text = editor.Title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            page = new Panel { Location = new Point(0, 0) };
            page.Size = editor.AttachToContainer(page, Margin, Margin);
            okButton = new Button { Text = "OK", Size = new Size(75, 23) };
            cancelButton = new Button { Text = "Cancel", Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            okButton.Click += OnOkClick;
            int width = Math.Max(page.Width, 2 * okButton.Width + 3 * Margin);
            cancelButton.Location = new Point(width - Margin - cancelButton.Width, page.Bottom + Margin);
            okButton.Location = new Point(cancelButton.Left - Margin - okButton.Width, cancelButton.Top);
            Controls.AddRange(new Control[] { page, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(width, cancelButton.Bottom + Margin);
        }

        protected override void OnLoad(EventArgs e)
        {
            editor.InitializeValues(page);
            base.OnLoad(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // A dialog kept by its owner is shown again later; its values are reloaded each time.
            if (Visible)
            {
                editor.InitializeValues(page);
            }
            base.OnVisibleChanged(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A dialog owned by a graph lives as long as the graph: closing a modeless one only
            // hides it, so it can be shown again.
            if (!Modal && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            if (!editor.Validate(page) || !editor.ApplyChanges(page))
            {
                return;
            }
            DialogResult = DialogResult.OK;
            if (!Modal)
            {
                Hide();
            }
        }
    }
}
