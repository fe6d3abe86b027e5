using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Fennoro.Apps.DisplayLog
{
    /// <summary>
    /// The preview the recent-logs panel shows beside an entry the pointer rests on: a small
    /// window without frame, owned by the panel's form, with the file's name, folder, size and
    /// time of its last change.
    /// </summary>
    public class LogPreview : Form
    {
        private readonly Label text;
        private Control owner;

        public LogPreview()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Width = 260;
            BackColor = SystemColors.Info;
            text = new Label { Dock = DockStyle.Fill, Padding = new Padding(6), ForeColor = SystemColors.InfoText };
            Controls.Add(text);
        }

        public void SetOwner(Control control)
        {
            owner = control;
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>Shows the preview of the file with its top-left corner at the screen point.</summary>
        public void ShowPreview(string path, Point location)
        {
            FileInfo file = new FileInfo(path);
            text.Text = file.Name + Environment.NewLine + file.DirectoryName + Environment.NewLine
                + (file.Exists ? (file.Length / 1024 + " KB" + Environment.NewLine + file.LastWriteTime.ToString("g")) : "?");
            Location = location;
            Form form = owner == null ? null : owner.FindForm();
            if (!Visible)
            {
                if (form != null) { Show(form); } else { Show(); }
            }
        }

        public void HidePreview()
        {
            Hide();
        }
    }
}
