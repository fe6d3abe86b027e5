using System.Windows.Forms;

namespace Fennoro.Apps.DisplayLog.Dialogs
{
	/// <summary>
	/// Asks the name a data set is saved under (the last loaded name is offered) and whether it
	/// becomes the log's default set.
	/// </summary>
	public class SwlDataSetSaveEditor : Form
	{
		private readonly TextBox name = new TextBox { Dock = DockStyle.Top };
		private readonly CheckBox setDefault = new CheckBox { Dock = DockStyle.Top, Text = "Set as default", AutoSize = true };

		private SwlDataSetSaveEditor(string title, string prompt, string defaultName)
		{
			Text = title;
			var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
			buttons.Controls.AddRange(new Control[] { ok, cancel });
			name.Text = defaultName ?? string.Empty;
			Controls.AddRange(new Control[] { setDefault, name, new Label { Dock = DockStyle.Top, Text = prompt, AutoSize = true }, buttons });
			AcceptButton = ok;
			CancelButton = cancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			Height = 160;
			// A set needs a name: OK with an empty name keeps the dialog open.
			FormClosing += (s, e) => e.Cancel = DialogResult == DialogResult.OK && string.IsNullOrWhiteSpace(name.Text);
		}

		public string SwlDataSetName { get { return name.Text.Trim(); } }

		public bool SetAsDefaultSwlDataSet { get { return setDefault.Checked; } }

		/// <summary>Shows the dialog; the result's DialogResult is OK when the set is to be saved.</summary>
		public static SwlDataSetSaveEditor Show(string title, string prompt, string defaultName)
		{
			var editor = new SwlDataSetSaveEditor(title, prompt, defaultName);
			editor.ShowDialog();
			return editor;
		}
	}
}
