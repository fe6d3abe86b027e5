using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Fennoro.Apps.DisplayLog.Interfaces;

namespace Fennoro.Apps.DisplayLog.Dialogs
{
	/// <summary>
	/// Picks one named SWL data set of a log (dissipation-test picks or manual nodes): Load, Delete,
	/// Make Default, Cancel, as the shear-wave data set editor does for its sets.
	/// </summary>
	public class SwlDataSetLoadEditor : Form
	{
		private readonly ICustomDataObject data;
		private readonly ListBox list = new ListBox { Dock = DockStyle.Fill };
		private readonly Label defaultLabel = new Label { Dock = DockStyle.Top };
		private bool manual;

		public SwlDataSetLoadEditor(ICustomDataObject data)
		{
			this.data = data;
			var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
			var load = new Button { Text = "Load" };
			var delete = new Button { Text = "Delete" };
			var makeDefault = new Button { Text = "Make Default" };
			var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			buttons.Controls.AddRange(new Control[] { load, delete, makeDefault, cancel });
			Controls.AddRange(new Control[] { list, defaultLabel, buttons,
				new Label { Dock = DockStyle.Top, Text = "Path: " + System.IO.Path.GetFileName(data.FilePath) } });
			CancelButton = cancel;
			load.Click += (s, e) => { if (list.SelectedItem != null) DialogResult = DialogResult.OK; };
			delete.Click += (s, e) => Delete();
			makeDefault.Click += (s, e) => MakeDefault();
		}

		/// <summary>The chosen dissipation-test set's name, or null when none exists or on cancel.</summary>
		public string GetDissipationTestData()
		{
			manual = false;
			return Pick();
		}

		/// <summary>The chosen manual SWL set's name, or null when none exists or on cancel.</summary>
		public string GetManualSwlData()
		{
			manual = true;
			return Pick();
		}

		private IDictionary Sets
		{
			get { return data.Swl == null ? null : manual ? (IDictionary)data.Swl.ManualDataSets : data.Swl.DissipationTestDataSets; }
		}

		private string DefaultName
		{
			get { return data.Swl == null ? null : manual ? data.Swl.DefaultManualSwlDataSet : data.Swl.DefaultDissipationTestSwlDataSet; }
			set { if (manual) data.Swl.DefaultManualSwlDataSet = value; else data.Swl.DefaultDissipationTestSwlDataSet = value; }
		}

		private string Pick()
		{
			if (!Refill())
			{
				return null;
			}
			return ShowDialog() == DialogResult.OK ? (string)list.SelectedItem : null;
		}

		private bool Refill()
		{
			list.Items.Clear();
			defaultLabel.Text = "Default: " + (DefaultName ?? "None");
			if ((Sets?.Count ?? 0) == 0)
			{
				return false;
			}
			list.Items.AddRange(Sets.Keys.Cast<object>().ToArray());
			return true;
		}

		private void Delete()
		{
			var name = list.SelectedItem as string;
			if (name == null)
			{
				return;
			}
			Sets.Remove(name);
			// A deleted set must not stay the default.
			if (DefaultName == name)
			{
				DefaultName = null;
			}
			data.WriteToFile();
			Refill();
		}

		private void MakeDefault()
		{
			var name = list.SelectedItem as string;
			if (name != null)
			{
				DefaultName = name;
				defaultLabel.Text = "Default: " + name;
				data.WriteToFile();
			}
		}
	}
}
