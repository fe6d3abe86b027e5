/*
 * Builds, fills, checks and applies a settings page for one graph axis, which is held in
 * editedAxis from construction onward. AttachToContainer creates eleven named controls in a
 * container and stores a SizeInfo in the container's Tag. InitializeValues, Validate, ApplyChanges
 * and UpdateControlEnable later find those controls again by the names in ControlNames, so those
 * names, the ControlInd order and the names given at creation must stay in step. ApplyChanges runs
 * Validate first and writes values to the axis between SuspendGraphEvents and ResumeGraphEvents on
 * the axis's parent.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using Fennoro.Components;

namespace GraphSettings
{
	/// <summary>
	/// Used to edit axis settings from the graph.
	/// </summary>
	public class AxisSettingsPage : DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.IPropertiesEditor
	{
		/// <summary>
		/// Indexed controls in the subclass page.
		/// </summary>
		private enum ControlInd
		{
			/// <summary>
			/// Positions in the array that FindControls returns for ControlNames.
			/// UpdateControlEnable relies on Visible being 0 and on every other control coming at
			/// Title or after.
			/// </summary>
			Visible = 0,
			Title = 1,
			TitleLabel = 2,
			Units = 3,
			UnitsLabel = 4,
			Max = 5,
			MaxLabel = 6,
			Min = 7,
			MinLabel = 8,
			Precision = 9,
			PrecisionLabel = 10
		}

		/// <summary>
		/// The names of the controls, in the order of ControlInd.
		/// </summary>
		private static string[] ControlNames = new string[]
		{
			"cboVisible",
			"txtTitle",
			"lblTitle",
			"txtUnits",
			"lblUnits",
			"txtMax",
			"lblMax",
			"txtMin",
			"lblMin",
			"cmbPrecision",
			"lblPrecision"
		};

		/// <summary>
		/// The axis being edited
		/// </summary>
		private Fennoro.Components.Graphing.Axis editedAxis = null;

		/// <summary>
		/// Kept private so a page can only be made with an axis; without one, editedAxis stays null
		/// and every member that reads it would fail.
		/// </summary>
		private AxisSettingsPage()
		{
		}

		/// <summary>
		/// Creates a page that edits the given axis.
		/// </summary>
		/// <param name="axis">the axis to edit</param>
		public AxisSettingsPage(Fennoro.Components.Graphing.Axis axis)
		{
			// Checked once here so the other members can use editedAxis without null tests. The
			// exception raised is NullReferenceException, not ArgumentNullException.
			if(axis == null)
			{
				throw new System.NullReferenceException("The axis to edit can't be null.");
			}
			editedAxis = axis;
		}

		/// <summary>
		/// Returns the title of this control page.
		/// </summary>
		public string Title
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				// For example, a secondary Y axis gives "SecondY Axis Settings" and a primary X
				// axis gives "X Axis Settings"; the parts are appended with no separator.
				if(Fennoro.Components.Graphing.AxisSide.Secondary == editedAxis.Side)
				{
					sb.Append("Second");
				}
				sb.Append((Fennoro.Components.Graphing.AxisType.XAxis == editedAxis.AxisType ? "X Axis" : "Y Axis"));
				sb.Append(" Settings");
				return sb.ToString();
			}
		}

		/// <summary>
		/// Creates the controls and attaches them to the container provided.
		/// </summary>
		/// <param name="container">the container for the controls</param>
		/// <param name="x">starting x position for the controls</param>
		/// <param name="y">starting y position for the controls</param>
		public Size AttachToContainer(Control container, int x, int y)
		{
			// Any exception, including the one for a negative x or y, is caught at the end and
			// turns the result into Size.Empty, so callers must treat an empty size as failure.
			try
			{
				Graphics g = container.CreateGraphics();

				// Besides giving the start position, y is also used as the vertical gap between
				// rows and the horizontal gap between a label and its box, and x as the margin
				// added to the returned size.
				if(x < 0 || y < 0)
				{
					throw new System.ArgumentOutOfRangeException();
				}

				CheckBox cboVisible = new CheckBox();
				Label lblTitle = new Label();
				TextBox txtTitle = new TextBox();
				Label lblUnits = new Label();
				TextBox txtUnits = new TextBox();
				Label lblMax = new Label();
				TextBox txtMax = new TextBox();
				Label lblMin = new Label();
				TextBox txtMin = new TextBox();
				Label lblPrecision = new Label();
				ComboBox cmbPrecision = new ComboBox();

				container.SuspendLayout();
				// InitializeValues casts this Tag back to SizeInfo and reads its Spacing when it
				// restacks the rows.
				container.Tag = new SettingsDialog.SizeInfo(x, y);

				SettingsDialog.ControlFactory.CreateCheckBox(cboVisible, new Point(x, x), "Show Axis", "cboVisible", container.Font, g);
				cboVisible.Checked = editedAxis.Visible;
				cboVisible.CheckedChanged += new EventHandler(UpdateControlEnable);

				// The width returned by each CreateLabel call is passed into the next, and the
				// final value sets how far right of the labels the text boxes start.
				int width = SettingsDialog.ControlFactory.CreateLabel(lblTitle, new Point(cboVisible.Left, cboVisible.Bottom + y), "Title: ", "lblTitle", container.Font, g, 0);
				
				width = SettingsDialog.ControlFactory.CreateLabel(lblUnits, new Point(lblTitle.Left, lblTitle.Bottom + y), "Unit Text: ", "lblUnits", container.Font, g, width);
				width = SettingsDialog.ControlFactory.CreateLabel(lblMin, new Point(lblUnits.Left, lblUnits.Bottom + y), "Min: ", "lblMin", container.Font, g, width);
				width = SettingsDialog.ControlFactory.CreateLabel(lblMax, new Point(lblMin.Left, lblMin.Bottom + y), "Max: ", "lblMax", container.Font, g, width);
				width = SettingsDialog.ControlFactory.CreateLabel(lblPrecision, new Point(lblMin.Left, lblMin.Bottom + y), "Precision: ", "lblPrecision", container.Font, g, width);

				SettingsDialog.ControlFactory.CreateTextBox(txtTitle, new Point(lblTitle.Left + width + y, lblTitle.Top), editedAxis.Text, "txtTitle", container.Font, g);
				// The title box is ten average characters wide. The units box copies that width,
				// and the min and max boxes take half of it.
				txtTitle.Width = 10 * (int)UiHelpers.ControlHelper.GetAverageCharWidth(g, container.Font);
				UiHelpers.ControlHelper.AlignLabel(lblTitle, txtTitle);
				// Right-aligns the label to its box, with a gap of y. For example, a box at Left
				// 100 with y = 8 and a 40-pixel label gives the label Left 52.
				lblTitle.Left = (txtTitle.Left - y) - lblTitle.Width;

				SettingsDialog.ControlFactory.CreateTextBox(txtUnits, new Point(txtTitle.Left, Math.Max(txtTitle.Bottom, lblTitle.Bottom) + y), editedAxis.UnitText, "txtUnits", container.Font, g);
				txtUnits.Width = txtTitle.Width;
				UiHelpers.ControlHelper.AlignLabel(lblUnits, txtUnits);
				lblUnits.Left = (txtUnits.Left - y) - lblUnits.Width;

				SettingsDialog.ControlFactory.CreateTextBox(txtMin, new Point(txtUnits.Left, txtUnits.Bottom + y), ((float)editedAxis.Min).ToString(), "txtMin", container.Font, g);
				txtMin.Width = txtUnits.Width / 2;
				UiHelpers.ControlHelper.AlignLabel(lblMin, txtMin);
				lblMin.Left = (txtMin.Left - y) - lblMin.Width;

				SettingsDialog.ControlFactory.CreateTextBox(txtMax, new Point(txtMin.Left, txtMin.Bottom + y), ((float)editedAxis.Max).ToString(), "txtMax", container.Font, g);
				txtMax.Width = txtMin.Width;
				UiHelpers.ControlHelper.AlignLabel(lblMax, txtMax);
				lblMax.Left = (txtMax.Left - y) - lblMax.Width;

				// The combo box is as wide as the text "Precision: " plus half an average
				// character, rounded up to whole pixels.
				SizeF sz = g.MeasureString("Precision: ", container.Font);
				sz.Width += UiHelpers.ControlHelper.GetAverageCharWidth(g, container.Font) * 0.5f;
				SettingsDialog.ControlFactory.CreateCombobox(cmbPrecision, new Point(txtMax.Left, txtMax.Bottom + y), (int)Math.Ceiling(sz.Width), "cmbPrecision", container.Font, g);

				// Item order is fixed. Index 0 is automatic, and index k from 1 to 7 stands for
				// Precision k - 1, the last being the exponent form. Validate accepts indexes 0 to
				// 7, and ApplyChanges stores SelectedIndex - 1.
				cmbPrecision.Items.Clear();
				cmbPrecision.Items.Add("Automatic");
				cmbPrecision.Items.Add("XXXXXX");
				cmbPrecision.Items.Add("XXXXX.X");
				cmbPrecision.Items.Add("XXXX.XX");
				cmbPrecision.Items.Add("XXX.XXX");
				cmbPrecision.Items.Add("XX.XXXX");
				cmbPrecision.Items.Add("X.XXXXX");
				cmbPrecision.Items.Add("X.XXXXXE+XXXX");

				// Inverse of the mapping in ApplyChanges; for example, Precision 2 selects index
				// 3, "XXXX.XX".
				cmbPrecision.SelectedIndex = (editedAxis.UsesAutoPrecision ? 0 : editedAxis.Precision + 1);

				UiHelpers.ControlHelper.AlignLabel(lblPrecision, cmbPrecision);
				lblPrecision.Left = (cmbPrecision.Left - y) - lblPrecision.Width;

				container.Controls.Add(cboVisible);
				container.Controls.Add(lblTitle);
				container.Controls.Add(txtTitle);
				container.Controls.Add(lblUnits);
				container.Controls.Add(txtUnits);
				container.Controls.Add(lblMax);
				container.Controls.Add(txtMax);
				container.Controls.Add(lblMin);
				container.Controls.Add(txtMin);
				container.Controls.Add(lblPrecision);
				container.Controls.Add(cmbPrecision);
				container.ResumeLayout();

				g.Dispose();
				// The returned size reaches the title box's right edge and the combo box's bottom,
				// each plus the margin x.
				return new Size(txtTitle.Right + x, cmbPrecision.Bottom + x);
			}
			catch { return Size.Empty; }
		}

		/// <summary>
		/// Initializes the values of the controls.
		/// </summary>
		/// <param name="container">the container of the controls</param>
		public void InitializeValues(Control container)
		{
			// FindControls returns controls in ControlNames order, so ControlInd values index
			// them. This method expects every control to be found and Tag to still hold the
			// SizeInfo set by AttachToContainer.
			Control[] controls = UiHelpers.ControlHelper.FindControls(ControlNames, container.Controls);

			Control cboVisible = controls[(int)ControlInd.Visible];
			Control txtTitle = controls[(int)ControlInd.Title];
			Control lblTitle = controls[(int)ControlInd.TitleLabel];
			Control txtUnits = controls[(int)ControlInd.Units];
			Control lblUnits = controls[(int)ControlInd.UnitsLabel];
			Control txtMax = controls[(int)ControlInd.Max];
			Control lblMax = controls[(int)ControlInd.MaxLabel];
			Control txtMin = controls[(int)ControlInd.Min];
			Control lblMin = controls[(int)ControlInd.MinLabel];
			Control cmbPrecision = controls[(int)ControlInd.Precision];
			Control lblPrecision = controls[(int)ControlInd.PrecisionLabel];
        
			AxisPermissions userPermissions = editedAxis.UserPermissions;
			SettingsDialog.SizeInfo sz = (SettingsDialog.SizeInfo)container.Tag;

			((CheckBox)cboVisible).Checked = editedAxis.Visible;
            
			txtTitle.Text = editedAxis.Text;

			txtUnits.Text = editedAxis.UnitText;

			txtMax.Text = ((float)editedAxis.Max).ToString();

			txtMin.Text = ((float)editedAxis.Min).ToString();
			
			((ComboBox)cmbPrecision).SelectedIndex = (editedAxis.UsesAutoPrecision ? 0 : editedAxis.Precision + 1);

			// Each permission shows or hides a whole row. The layout below then stacks only the
			// shown rows, each sz.Spacing below the last, so hidden rows leave no gap.
			cboVisible.Visible = userPermissions.CanChangeVisibility;

			txtTitle.Visible = lblTitle.Visible = userPermissions.CanChangeTitle;

			txtUnits.Visible = lblUnits.Visible = userPermissions.CanChangeUnits;

			txtMax.Visible = lblMax.Visible = txtMin.Visible = lblMin.Visible = userPermissions.CanChangeRange;

			cmbPrecision.Visible = lblPrecision.Visible = userPermissions.CanChangePrecision;

			int top;

			if(userPermissions.CanChangeVisibility)
			{
				top = (cboVisible.Bottom + sz.Spacing);
			}
			else
			{
				// Without the checkbox row, the first shown row takes the checkbox's position.
				top = cboVisible.Top; //save that vertical space!
			}

			if(userPermissions.CanChangeTitle)
			{
				txtTitle.Top = top;
				UiHelpers.ControlHelper.AlignLabel(lblTitle, txtTitle);
				top = (txtTitle.Bottom + sz.Spacing);
			}

			if(userPermissions.CanChangeUnits)
			{
				txtUnits.Top = top;
				UiHelpers.ControlHelper.AlignLabel(lblUnits, txtUnits);
				top = (txtUnits.Bottom + sz.Spacing);
			}

			if(userPermissions.CanChangeRange)
			{
				// In this pass Max is placed above Min, unlike the order used in
				// AttachToContainer.
				txtMax.Top = top;
				UiHelpers.ControlHelper.AlignLabel(lblMax, txtMax);
				top = (txtMax.Bottom + sz.Spacing);
				txtMin.Top = top;
				UiHelpers.ControlHelper.AlignLabel(lblMin, txtMin);
				top = (txtMin.Bottom + sz.Spacing);
			}

			if(userPermissions.CanChangePrecision)
			{
				cmbPrecision.Top = top;
				UiHelpers.ControlHelper.AlignLabel(lblPrecision, cmbPrecision);
				top = (cmbPrecision.Bottom + sz.Spacing);
			}
		}

		/// <summary>
		/// Validates the input of the controls in the given container.
		/// </summary>
		/// <param name="container">the container holding the controls</param>
		/// <returns>true if all values are valid, false otherwise.</returns>
		public bool Validate(Control container)
		{
			Control[] controls = UiHelpers.ControlHelper.FindControls(ControlNames, container.Controls);

			// If any named control is missing, the page is invalid before any value is read.
			for(int i = 0; i < controls.GetLength(0); i++)
			{
				if(null == controls[i])
				{
					MessageBox.Show("Error loading page.", string.Format("Invalid {0}", Title), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}

			// Fields are checked only while Show Axis is ticked. A hidden axis passes whatever the
			// boxes hold, matching ApplyChanges, which then only sets Visible to false.
			if(((CheckBox)controls[(int)ControlInd.Visible]).Checked)
			{
				double dMin;
				double dMax;

				//validate min
				if(!double.TryParse(controls[(int)ControlInd.Min].Text,
					System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo, out dMin))
				{
					((TextBox)controls[(int)ControlInd.Min]).SelectAll();
					MessageBox.Show("All minimum values must be valid numbers.", Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				//Validate max
				if(!double.TryParse(controls[(int)ControlInd.Max].Text,
					System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo, out dMax))
				{
					((TextBox)controls[(int)ControlInd.Max]).SelectAll();
					MessageBox.Show("All maximum values must be valid numbers.", Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				//Validate ranges
				if(dMax < dMin)
				{
					MessageBox.Show("The maximum value can't be set to a lower value than the minimum.", Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				//Validate precision selection
				int sel = ((ComboBox)controls[(int)ControlInd.Precision]).SelectedIndex;
				// Indexes 0 to 7 are the eight items added in AttachToContainer, and -1 means
				// nothing is selected.
				if(sel < 0 || sel > 7)
				{
					MessageBox.Show("The selected precision is invalid.", string.Format("Invalid {0}", Title), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Applies any changes to the underlying object.
		/// </summary>
		/// <param name="container">the container with the controls that are being used</param>
		/// <returns>true if the changes applied correctly, false otherwise.</returns>
		public bool ApplyChanges(Control container)
		{
			// Validate looks the controls up again by itself. A false result returns before any
			// axis property is written or graph events are suspended.
			Control[] controls = UiHelpers.ControlHelper.FindControls(ControlNames, container.Controls);

			if(!Validate(container))
			{
				return false;
			}

			// Every write to the axis below happens while graph events are suspended, and both
			// return paths call ResumeGraphEvents.
			editedAxis.Parent.SuspendGraphEvents();

			// When the box is unticked, only Visible changes; title, units, range and precision
			// keep their old values.
			if(!((CheckBox)controls[(int)ControlInd.Visible]).Checked)
			{
				editedAxis.Visible = false;
				editedAxis.Parent.ResumeGraphEvents();

				return true;
			}

			editedAxis.Visible = true;

			//Set title
			editedAxis.Text = controls[(int)ControlInd.Title].Text.Trim();

			//Set units
			editedAxis.UnitText = controls[(int)ControlInd.Units].Text.Trim();

			//Set max
			editedAxis.Max = float.Parse(controls[(int)ControlInd.Max].Text);

			//Set min
			editedAxis.Min = float.Parse(controls[(int)ControlInd.Min].Text);

			//Set precision settings
			if(((ComboBox)controls[(int)ControlInd.Precision]).SelectedIndex == 0)
			{
				// With automatic precision, the stored Precision is left as it was.
				editedAxis.UsesAutoPrecision = true;
			}
			else
			{
				editedAxis.UsesAutoPrecision = false;
				// Combo index k maps to Precision k - 1; for example, "XX.XXXX" at index 5 sets
				// Precision 4.
				editedAxis.Precision = ((ComboBox)controls[(int)ControlInd.Precision]).SelectedIndex - 1;
			}
            
			// Called only after both Min and Max have been written.
			editedAxis.AdjustForMinRange();
			editedAxis.Parent.ResumeGraphEvents();

			return true;
		}

		/// <summary>
		/// Updates the controls' enabled states depending on the checked state of the
		/// show axis control.
		/// </summary>
		/// <param name="sender">the object calling this method</param>
		/// <param name="e">any event associated with this call</param>
		private void UpdateControlEnable(object sender, System.EventArgs e)
		{
			// The sender's parent is the container the page was attached to, so the same named
			// controls are found there.
			Control[] controls = UiHelpers.ControlHelper.FindControls(ControlNames, ((Control)sender).Parent.Controls);

			bool enable = ((CheckBox)sender).Checked;

			// Starting at Title covers every control except the checkbox itself, labels included.
			// This works because Visible is index 0 in ControlInd.
			for(int i = (int)ControlInd.Title; i < controls.GetLength(0); i++)
			{
				controls[i].Enabled = enable;
			}
		}
	}
}
