using System.Windows.Forms;
using Fennoro.Apps.DisplayLog.CustomDataSetMaker;

namespace Fennoro.Utility.Dialogs
{
	/// <summary>
	/// Asks for one line of text. A cancelled dialog gives an empty Text.
	/// </summary>
	public static class InputBox
	{
		public static InputDialogResult Show(string prompt)
		{
			using (var form = new Form { FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, Width = 360, Height = 150 })
			{
				var text = new TextBox { Dock = DockStyle.Top };
				var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
				var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
				var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
				buttons.Controls.AddRange(new Control[] { ok, cancel });
				form.Controls.AddRange(new Control[] { text, new Label { Dock = DockStyle.Top, Text = prompt, AutoSize = true }, buttons });
				form.AcceptButton = ok;
				form.CancelButton = cancel;
				var result = form.ShowDialog();
				return new InputDialogResult { Result = result, Text = result == DialogResult.OK ? text.Text : string.Empty };
			}
		}
	}
}
