using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Fennoro.Apps.DisplayLog
{
    /// <summary>
    /// One entry of the recent-logs panel: a check box (for removing several entries at once),
    /// the file's name and when it was last opened, and a close button. A double click asks to
    /// open the log; the context menu asks to open it in the other view, to show its details or
    /// to close the entry. The entry of the log shown now is drawn highlighted.
    /// </summary>
    public class LogSummary : UserControl
    {
        private const int ItemWidth = 180;
        private const int ItemHeight = 40;

        private readonly CheckBox check;
        private readonly Label name;
        private readonly Label opened;
        private readonly Button close;
        private DateTime lastOpened;

        public event EventHandler<LogEventArgs> Opened;
        public event EventHandler<LogEventArgs> AlternateOpened;
        public event EventHandler<LogEventArgs> DetailsRequested;
        public event EventHandler<LogEventArgs> CloseRequested;

        public LogSummary(string path, DateTime time)
        {
            FilePath = path;
            Size = new Size(ItemWidth, ItemHeight);
            BackColor = SystemColors.ControlLightLight;
            check = new CheckBox { Location = new Point(2, 2), Size = new Size(16, 16) };
            name = new Label { Location = new Point(20, 2), Size = new Size(ItemWidth - 44, 18), AutoEllipsis = true, Text = Path.GetFileName(path), Font = new Font(Font, FontStyle.Bold) };
            opened = new Label { Location = new Point(20, 20), Size = new Size(ItemWidth - 44, 18), AutoEllipsis = true };
            close = new Button { Location = new Point(ItemWidth - 22, 2), Size = new Size(20, 20), Text = "x", FlatStyle = FlatStyle.Flat };
            close.Click += delegate { Raise(CloseRequested); };
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("Open", null, delegate { Raise(Opened); });
            menu.Items.Add("Open in the other view", null, delegate { Raise(AlternateOpened); });
            menu.Items.Add("Details", null, delegate { Raise(DetailsRequested); });
            menu.Items.Add("Close", null, delegate { Raise(CloseRequested); });
            ContextMenuStrip = menu;
            foreach (Control part in new Control[] { name, opened })
            {
                // The labels cover most of the entry: they pass on the clicks and the hover.
                part.DoubleClick += delegate { Raise(Opened); };
                part.MouseHover += delegate { OnMouseHover(EventArgs.Empty); };
                part.MouseLeave += delegate { OnMouseLeave(EventArgs.Empty); };
                part.ContextMenuStrip = menu;
            }
            DoubleClick += delegate { Raise(Opened); };
            Controls.AddRange(new Control[] { check, name, opened, close });
            SetLastOpened(time);
        }

        public string FilePath { get; private set; }

        public DateTime GetLastOpened()
        {
            return lastOpened;
        }

        public void SetLastOpened(DateTime time)
        {
            lastOpened = time;
            opened.Text = time.ToString("g");
        }

        /// <summary>Highlights the entry when it is the log shown now (same path, any case).</summary>
        public void SetCurrentLog(string path)
        {
            BackColor = string.Equals(path, FilePath, StringComparison.OrdinalIgnoreCase) ? SystemColors.GradientInactiveCaption : SystemColors.ControlLightLight;
        }

        public bool IsChecked()
        {
            return check.Checked;
        }

        /// <summary>Releases the entry once its panel has let it go.</summary>
        public void Cleanup()
        {
            Dispose();
        }

        public static int GetItemHeight()
        {
            return ItemHeight;
        }

        public static int GetItemWidth()
        {
            return ItemWidth;
        }

        private void Raise(EventHandler<LogEventArgs> handler)
        {
            if (handler != null)
            {
                handler(this, new LogEventArgs(FilePath));
            }
        }
    }
}
