// Stand-in for Microsoft.WindowsAPICodePack.Dialogs (Windows API Code Pack, not served here): only
// the members src/RalmeRio/TaskDialogMessageBox.cs calls. The task dialog is shown as a plain
// Windows Forms dialog: instruction text, detail text, an icon and one button per
// TaskDialogButton, each raising its Click event.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum TaskDialogStandardIcon
    {
        None = 0,
        Warning = 65535,
        Error = 65534,
        Information = 65533,
        Shield = 65532
    }

    public enum TaskDialogResult
    {
        None = 0,
        Ok = 1,
        Cancel = 2,
        CustomButtonClicked = 8
    }

    public abstract class TaskDialogControl
    {
        protected TaskDialogControl(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class TaskDialogButton : TaskDialogControl
    {
        public TaskDialogButton(string name, string text)
            : base(name)
        {
            Text = text;
        }

        public string Text { get; set; }

        public event EventHandler Click;

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class TaskDialog : IDisposable
    {
        private Form form;

        private bool buttonClicked;

        public TaskDialog()
        {
            Controls = new Collection<TaskDialogControl>();
        }

        public string InstructionText { get; set; }

        public string Text { get; set; }

        public string Caption { get; set; }

        public TaskDialogStandardIcon Icon { get; set; }

        public Collection<TaskDialogControl> Controls { get; private set; }

        public TaskDialogResult Show()
        {
            buttonClicked = false;
            using (form = new Form { Text = Caption, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterScreen })
            {
                int left = 12, top = 12;
                Image image = IconImage(Icon);
                if (image != null)
                {
                    form.Controls.Add(new PictureBox { Image = image, Location = new Point(12, 12), Size = image.Size });
                    left += image.Width + 12;
                }
                var instruction = new Label { Text = InstructionText, AutoSize = true, MaximumSize = new Size(400, 0), Location = new Point(left, top), Font = new Font(form.Font.FontFamily, form.Font.Size * 1.2f, FontStyle.Bold) };
                form.Controls.Add(instruction);
                top = instruction.Bottom + 8;
                if (!string.IsNullOrEmpty(Text))
                {
                    var detail = new Label { Text = Text, AutoSize = true, MaximumSize = new Size(400, 0), Location = new Point(left, top) };
                    form.Controls.Add(detail);
                    top = detail.Bottom + 8;
                }
                if (image != null)
                {
                    top = Math.Max(top, 12 + image.Height + 8);
                }
                int x = 12, right = left;
                foreach (TaskDialogControl control in Controls)
                {
                    var b = control as TaskDialogButton;
                    // Controls that are not TaskDialogButton, such as the Code Pack's radio
                    // buttons and progress bar, are skipped here and never shown, whereas the Code
                    // Pack dialog displays them.
                    if (b == null)
                    {
                        continue;
                    }
                    var button = new Button { Text = b.Text, AutoSize = true, MinimumSize = new Size(75, 23), Location = new Point(x, top + 4) };
                    button.Click += delegate { buttonClicked = true; b.RaiseClick(); };
                    form.Controls.Add(button);
                    x = button.Right + 6;
                }
                foreach (Control c in form.Controls)
                {
                    right = Math.Max(right, c.Right);
                }
                form.ClientSize = new Size(right + 12, top + 4 + 23 + 12);
                form.ShowDialog();
            }
            form = null;
            return buttonClicked ? TaskDialogResult.CustomButtonClicked : TaskDialogResult.Cancel;
        }

        public void Close()
        {
            if (form != null)
            {
                form.Close();
            }
        }

        public void Dispose()
        {
            Close();
        }

        private static Image IconImage(TaskDialogStandardIcon icon)
        {
            switch (icon)
            {
                case TaskDialogStandardIcon.Warning: return SystemIcons.Warning.ToBitmap();
                case TaskDialogStandardIcon.Error: return SystemIcons.Error.ToBitmap();
                case TaskDialogStandardIcon.Information: return SystemIcons.Information.ToBitmap();
                case TaskDialogStandardIcon.Shield: return SystemIcons.Shield.ToBitmap();
                default: return null;
            }
        }
    }
}
