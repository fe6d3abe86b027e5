/*
 * Builds and drives a WinForms editor for a single graph line. AttachToContainer creates a left
 * column with the name, a display box, two axis boxes and a preview graph, plus a TabControl with
 * Line, Fill, Points and Bars pages. InitializeValues then loads the line's settings into those
 * controls, hides the rows and pages the line's options rule out, and rebuilds the preview.
 * Controls are found again through the names in the static arrays, and the private enums give each
 * name's position. Edit events change only the preview's copy of the line; the edited line itself
 * changes only in ApplyChanges, once Validate accepts the numeric text boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Fennoro.Components.Graphing;
using System.Drawing.Drawing2D;
using ConfigPanels;
using CustomControls;
using StringResources;
using Utilities;
using DataLine = Fennoro.Components.Graphing.GraphLine;
using IConfigurable = DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.IPropertiesEditor;
using ControlHelper = UiHelpers.ControlHelper;
using ShapeComboBox = Controls.ShapeComboBox;
using ShapeType = Fennoro.Log.Graph.Rendering.Shapes.ShapeType;
using Label = System.Windows.Forms.Label;
using StringTable = StringResources.StringTable;

namespace GraphLineConfig
{
	public class LineConfigurator : IConfigurable
	{
		/// <summary>
		/// The line being edited. Only the public constructor sets it, and only ApplyChanges and
		/// its Store helpers write to it; the preview works on a copy.
		/// </summary>
		private DataLine GraphLine;
		/// <summary>
		/// Standard input width in pixels: 15 character widths of the container font, computed in
		/// AttachToContainer. The tab builders read it, so it must be set before any of them runs,
		/// including the page rebuilds in InitializeValues.
		/// </summary>
		private int inputWidth;

		/// <summary>
		/// Names given to the column controls and the tab control, in CInd order. Lookups with this
		/// array return controls at the same positions, which the rest of the class indexes
		/// directly.
		/// </summary>
		private static string[] ContainerControlNames;
		/// <summary>
		/// Names of the four tab pages, indexed by TPInd. A page missing from the TabControl shows
		/// up as a null entry in a lookup, which InitializeValues, Validate and the Store helpers
		/// test for.
		/// </summary>
		private static string[] TabPageNames;
		/// <summary>
		/// Per-page control names, indexed by LCInd, FCInd, BCInd and PCInd. Entry 0 of each is the
		/// page's check box, which ToggleGroup and the group initializers rely on.
		/// </summary>
		private static string[] GroupLineControls;
		private static string[] GroupFillControls;
		private static string[] GroupBarsControls;
		private static string[] GroupPointsControls;

		/// <summary>
		/// Fills the name arrays once for the type from the string table. Their lengths (7, 4, 7,
		/// 7, 11 and 9) must match the enums and the control lists passed to
		/// ControlFactory.NameControls.
		/// </summary>
		static LineConfigurator()
		{
			ContainerControlNames = new string[] { StringTable.Get(96286), StringTable.Get(96320), StringTable.Get(96344), StringTable.Get(96374), StringTable.Get(96398), StringTable.Get(96422), StringTable.Get(96446) };
			TabPageNames = new string[] { StringTable.Get(96486), StringTable.Get(96520), StringTable.Get(96554), StringTable.Get(96592) };
			GroupLineControls = new string[] { StringTable.Get(96626), StringTable.Get(96664), StringTable.Get(96708), StringTable.Get(96742), StringTable.Get(96786), StringTable.Get(96820), StringTable.Get(96872) };
			GroupFillControls = new string[] { StringTable.Get(96914), StringTable.Get(96952), StringTable.Get(96994), StringTable.Get(97026), StringTable.Get(97070), StringTable.Get(97104), StringTable.Get(97162) };
			GroupBarsControls = new string[] { StringTable.Get(97210), StringTable.Get(97248), StringTable.Get(97290), StringTable.Get(97322), StringTable.Get(97366), StringTable.Get(97400), StringTable.Get(97458), StringTable.Get(97506), StringTable.Get(97558), StringTable.Get(97600), StringTable.Get(97644) };
			GroupPointsControls = new string[] { StringTable.Get(97678), StringTable.Get(97720), StringTable.Get(97768), StringTable.Get(97806), StringTable.Get(97852), StringTable.Get(97888), StringTable.Get(97940), StringTable.Get(97982), StringTable.Get(98028) };
		}

		private LineConfigurator()
		{
		}

		/// <summary>
		/// Rejects a null line at once, since almost every other method dereferences GraphLine.
		/// </summary>
		public LineConfigurator(DataLine line)
		{
			if (line == null)
				throw new ArgumentNullException(StringTable.Get(93392), StringTable.Get(93400));
			GraphLine = line;
		}

		/// <summary>
		/// Enables or disables every control of a group but the first, depending on the check box
		/// </summary>
		/// <param name="names">The names of the group's controls</param>
		/// <param name="box">The check box that switches the group</param>
		private void ToggleGroup(string[] names, CheckBox box)
		{
			// Looks the group up in the box's own parent, the tab page, so only that page's
			// controls are affected.
			Control[] group = ControlHelper.FindControls(names, box.Parent.Controls);
			// Starts at 1 to skip entry 0, the check box itself, which must stay enabled so the
			// group can be switched back on.
			for (int i = 1; i < group.GetLength(0); i++)
				group[i].Enabled = box.Checked;
		}

		/// <summary>
		/// Handles the Line page's Visible box: enables or disables the rest of the page and
		/// mirrors the state onto the preview line.
		/// </summary>
		private void VisibleCheck_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox cb = (CheckBox)sender;
			ToggleGroup(GroupLineControls, cb);

			// The preview line is a copy; when the preview has no line yet, the change stays in
			// the controls only.
			DataLine l = findLineByBox(cb);
			if (l != null)
				l.LineVisible = cb.Checked;
		}

		/// <summary>
		/// Besides the preview line, recolors the pen of the style combo on the same page so the
		/// dash samples it draws use the chosen color.
		/// </summary>
		private void LineColorButton_OnColorChanged(object sender, ColorEventArgs e)
		{
			Control c = sender as Control;
			// LCInd.Style picks the style combo's name out of the Line group; the pen is read,
			// changed and handed back through SetPen.
			DashStyleComboBox b = (DashStyleComboBox)ControlHelper.FindControl(GroupLineControls[(int)LCInd.Style], c.Parent.Controls);
			Pen p = b.GetPen();
			p.Color = e.NewColor;
			b.SetPen(p);

			DataLine l = findLineByBox(c);
			if (l != null)
				l.LineColor = e.NewColor;
		}

		private void LineStyleCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox cb = (ComboBox)sender;

			// The cast expects the combo's selected item to be a DashStyle value.
			DataLine l = findLineByBox(cb);
			if (l != null)
				l.LineStyle = (DashStyle)cb.SelectedItem;
		}

		/// <summary>
		/// Keeps the style combo's pen width and the preview line width in step with the track
		/// bar's numeric value from GetNumericValue.
		/// </summary>
		private void LineWidthTrackbar_ValueChanged(object sender, EventArgs e)
		{
			NumericTrackBar tb = (NumericTrackBar)sender;
			DashStyleComboBox b = (DashStyleComboBox)ControlHelper.FindControl(GroupLineControls[(int)LCInd.Style], tb.Parent.Controls);
			Pen p = b.GetPen();
			p.Width = tb.GetNumericValue();
			b.SetPen(p);

			DataLine l = findLineByBox(tb);
			if (l != null)
				l.LineWidth = tb.GetNumericValue();
		}

		/// <summary>
		/// Fill page counterpart of VisibleCheck_CheckedChanged: toggles the fill controls and the
		/// preview's fill.
		/// </summary>
		private void FillVisibleCheck_CheckedChanged(object sender, EventArgs e)
		{
			ToggleGroup(GroupFillControls, (CheckBox)sender);
		
			DataLine l = findLineByBox((CheckBox)sender);
			if (l != null)
				l.FillVisible = ((CheckBox)sender).Checked;
		}

		/// <summary>
		/// Fill color goes only to the preview line; unlike the line color, no sample control is
		/// recolored.
		/// </summary>
		private void FillColorButton_OnColorChanged(object sender, ColorEventArgs e)
		{
			DataLine l = findLineByBox((ColorButton)sender);
			if (l != null)
				l.FillColor = e.NewColor;
		}
		/// <summary>
		/// The track bar measures transparency while the line stores opacity, so alpha is 255 minus
		/// the position: position 0 gives alpha 255 (opaque), 64 gives 191, and 255 gives 0.
		/// </summary>
		private void FillTransTrackbar_ValueChanged(object sender, EventArgs e)
		{
			DataLine l = findLineByBox((TrackBar)sender);
			if (l != null)
				l.FillAlpha = (byte)(255 - ((TrackBar)sender).Value);
		}

		/// <summary>
		/// Points page counterpart: toggles the points controls and the preview's point markers.
		/// </summary>
		private void PointsVisibleCheck_CheckedChanged(object sender, EventArgs e)
		{
			ToggleGroup(GroupPointsControls, (CheckBox)sender);
			
			DataLine l = findLineByBox((CheckBox)sender);
			if (l != null)
				l.PointsVisible = ((CheckBox)sender).Checked;
		}
			

		/// <summary>
		/// The cast expects the combo's selected item to be a ShapeType value.
		/// </summary>
		private void PointsShapeCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataLine l = findLineByBox((ComboBox)sender);
			if (l != null)
				l.PointsShape = (ShapeType)((ComboBox)sender).SelectedItem;
		}
		/// <summary>
		/// Point fill and outline colors each go to their own property on the preview line.
		/// </summary>
		private void PointsFillColorButton_OnColorChanged(object sender, ColorEventArgs e)
		{
			DataLine l = findLineByBox((ColorButton)sender);
			if (l != null)
				l.PointsFillColor = e.NewColor;
		}
		private void PointsLineColorButton_OnColorChanged(object sender, ColorEventArgs e)
		{
			DataLine l = findLineByBox((ColorButton)sender);
			if (l != null)
				l.PointsLineColor = e.NewColor;
		}
		/// <summary>
		/// Point size comes from the numeric track bar, which initPointsTab sets up with a minimum
		/// of 1 and a maximum of 5.
		/// </summary>
		private void PointsSizeTrackbar_ValueChanged(object sender, EventArgs e)
		{
			DataLine l = findLineByBox((NumericTrackBar)sender);
			if (l != null)
				l.PointsSize = ((NumericTrackBar)sender).GetNumericValue();
		}

		/// <summary>
		/// Handles the column's Display line box by enabling or disabling the whole TabControl with
		/// the box's state.
		/// </summary>
		private void makePointsVisible_CheckedChanged(object sender, EventArgs e)
		{
			// no changes if the line is drawn as a shape
			if (GraphLine.GetOptions().HasShape)
				return;

			CheckBox cb = (CheckBox)sender;
			// This box sits directly in the container, so its parent holds the TabControl found
			// under the CInd.Tabs name.
			TabControl tabs = (TabControl)ControlHelper.FindControl(ContainerControlNames[(int)CInd.Tabs], cb.Parent.Controls);
			tabs.Enabled = cb.Checked;

		}

		/// <summary>
		/// Fill base text: parses with the current culture and the float number style, so partial
		/// or empty input such as "-" leaves the preview as it was; the double is narrowed to
		/// float.
		/// </summary>
		private void UpdateTextTextChanged(object sender, EventArgs e)
		{
			double d;
			if (double.TryParse(((TextBox)sender).Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo, out d))
			{
				DataLine l = findLineByBox((TextBox)sender);
				if (l != null)
					l.FillBaseline = (float)d;
			}
		}

		/// <summary>
		/// Same parse rule as UpdateTextTextChanged, applied to the Bars page base text.
		/// </summary>
		private void UpdateBaseTextTextChanged(object sender, EventArgs e)
		{
			double d;
			if (double.TryParse(((TextBox)sender).Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo, out d))
			{
				DataLine l = findLineByBox((TextBox)sender);
				if (l != null)
					l.BarsBaseline = (float)d;
			}
		}
		/// <summary>
		/// Same parse rule for the bar width; for example, typing "2.5" under a culture with a
		/// period decimal separator sets the preview's bar width to 2.5.
		/// </summary>
		private void BarWidthTextTextChanged(object sender, EventArgs e)
		{
			double d;
			if (double.TryParse(((TextBox)sender).Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo, out d))
			{
				DataLine l = findLineByBox((TextBox)sender);
				if (l != null)
					l.BarsWidth = (float)d;
			}
		}

		/// <summary>
		/// Bars page counterpart of the visible handlers, toggling the ten other bars controls.
		/// </summary>
		private void BarsVisibleCheck_CheckedChanged(object sender, EventArgs e)
		{
			ToggleGroup(GroupBarsControls, (CheckBox)sender);
			
			DataLine l = findLineByBox((CheckBox)sender);
			if (l != null)
				l.BarsVisible = ((CheckBox)sender).Checked;
		}

		private void BarsColorButton_OnColorChanged(object sender, ColorEventArgs e)
		{
			DataLine l = findLineByBox((ColorButton)sender);
			if (l != null)
				l.BarsColor = e.NewColor;
		}
		/// <summary>
		/// Alignment is kept as the selected item's text, not its index, so initBarsGroup finds it
		/// again with Items.IndexOf.
		/// </summary>
		private void BarsAlignmentCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataLine l = findLineByBox((ComboBox)sender);
			if (l != null)
				l.BarsAlignment = ((ComboBox)sender).SelectedItem.ToString();
		}
		/// <summary>
		/// Same inversion as the fill track bar: alpha is 255 minus the position.
		/// </summary>
		private void BarsTransTrackbar_ValueChanged(object sender, EventArgs e)
		{
			DataLine l = findLineByBox((TrackBar)sender);
			if (l != null)
				l.BarsAlpha = (byte)(255 - ((TrackBar)sender).Value);
		}

		/// <summary>
		/// Initialize tabs to be added to a ITab container
		/// </summary>
		/// <param name="top">The margin around the controls</param>
		/// <param name="left">The vertical spacing between the rows</param>
		/// <param name="defaultFont">The font of the controls</param>
		/// <param name="graphics">Used for measuring the controls</param>
		/// <returns>The tab page</returns>
		private TabPage initLineTab(int top, int left, Font defaultFont, Graphics graphics)
		{
			// Builds the Line page with its seven controls stacked top to bottom; initLineGroup
			// later fills their values and may restack them.
			TabPage tab = new TabPage("Line");

			// All controls are created first so each can be placed relative to the one above it.
			CheckBox visibleCheck = new CheckBox();
			Label colLab = new Label();
			ColorButton colCb = new ColorButton();
			Label lineStyleLabel = new Label();
			DashStyleComboBox lineStyleCombo = new DashStyleComboBox();
			Label lineWidthLabel = new Label();
			NumericTrackBar lineWidthTb = new NumericTrackBar();

			// Keeps margin and spacing on the page so the group initializers can restack rows with
			// the same spacing.
			tab.Tag = new LayoutInfo(top, left);

			// visible check
			ControlFactory.InitCheckBox(visibleCheck, new Point(top, top), "Visible:", "Determines if the graph is visible", defaultFont, graphics);
			visibleCheck.CheckedChanged += new EventHandler(VisibleCheck_CheckedChanged);

			// color
			ControlFactory.InitLabel(colLab, new Point(visibleCheck.Left, visibleCheck.Bottom + left), "Line Color:", "Determines the line color", defaultFont, graphics);
			ControlFactory.InitButton((Button)colCb, new Point(colLab.Left, colLab.Bottom + 1), "", "The line color", defaultFont, graphics);
			// The inputs on this page share the color button's width, which is inputWidth.
			colCb.Width = inputWidth;
			colCb.ColorChanged += new EventHandler<ColorEventArgs>(LineColorButton_OnColorChanged);
			
			// line style
			ControlFactory.InitLabel(lineStyleLabel, new Point(visibleCheck.Left, colCb.Bottom + left), "Line Style:", "Determines whether the line is displayed as a single solid line, an alternating dotted line, or just dots", defaultFont, graphics);
			ControlFactory.InitComboBox((ComboBox)lineStyleCombo, new Point(lineStyleLabel.Left, lineStyleLabel.Bottom + 1), "Line style", defaultFont, graphics);
			lineStyleCombo.Width = colCb.Width;
			lineStyleCombo.SelectedIndexChanged += new EventHandler(LineStyleCombo_SelectedIndexChanged);

			// line thickness
			ControlFactory.InitLabel(lineWidthLabel, new Point(visibleCheck.Left, lineStyleCombo.Bottom + left), "Line Thickness:", "Determines the line's thickness (not applicable if the line is a series of dots)", defaultFont, graphics);
			// The track bar has no ControlFactory initializer here, so name, location and width
			// are set directly.
			lineWidthTb.Name = "LWidthTrackbar";
			lineWidthTb.Location = new Point(lineWidthLabel.Left, lineWidthLabel.Bottom + 1);
			lineWidthTb.Width = colCb.Width;
			lineWidthTb.SetMinimumValue(0f);
			lineWidthTb.SetMaximumValue(10f);
			lineWidthTb.SetStepCount(256);
			lineWidthTb.TickStyle = TickStyle.None;
			lineWidthTb.ValueChanged += LineWidthTrackbar_ValueChanged;

			// Layout is suspended while the page is sized and filled, and resumed once all seven
			// controls are in.
			tab.SuspendLayout();
			// Width runs to the color button's right edge plus the margin; height is
			// ControlFactory.GetBottom of the last control plus the margin.
			tab.Size = new Size(colCb.Right + top, ControlFactory.GetBottom(lineWidthTb, graphics) + top);
			tab.Name = TabPageNames[(int)TPInd.Line];
			// This control order assigns the GroupLineControls names and must follow LCInd,
			// because later lookups read the controls by index.
			ControlFactory.NameControls(GroupLineControls, visibleCheck, colLab, colCb, lineStyleLabel, lineStyleCombo, lineWidthLabel, lineWidthTb);
			tab.Controls.Add(visibleCheck);
			tab.Controls.Add(colLab);
			tab.Controls.Add(colCb);
			tab.Controls.Add(lineStyleLabel);
			tab.Controls.Add(lineStyleCombo);
			tab.Controls.Add(lineWidthLabel);
			tab.Controls.Add(lineWidthTb);
			ControlFactory.FinishTabPage(tab);
			tab.ResumeLayout();

			return tab;
		}

		/// <summary>
		/// Initialize tabs to be added to a ITab container
		/// </summary>
		/// <param name="top">The margin around the controls</param>
		/// <param name="left">The vertical spacing between the rows</param>
		/// <param name="defaultFont">The font of the controls</param>
		/// <param name="graphics">Used for measuring the controls</param>
		/// <returns>The tab page</returns>
		private TabPage initFillTab(int top, int left, Font defaultFont, Graphics graphics)
		{
			// Builds the Fill page: visible box, base label and text on one row, color button, and
			// transparency track bar.
			TabPage tab = new TabPage("Fill");

			CheckBox visibleCheck = new CheckBox();
			Label transLab = new Label();
			TextBox transTb = new TextBox();
			Label colLab = new Label();
			ColorButton colCb = new ColorButton();
			Label transparencyLabel = new Label();
			TrackBar transparencyTb = new TrackBar();

			tab.Tag = new LayoutInfo(top, left);

			// visible check
			ControlFactory.InitCheckBox(visibleCheck, new Point(top, top), "Visible:", "Determines if the graph fill is visible", defaultFont, graphics);
			visibleCheck.CheckedChanged += new EventHandler(FillVisibleCheck_CheckedChanged);

			// baseline
			ControlFactory.InitLabel(transLab, new Point(visibleCheck.Left, visibleCheck.Bottom + left), "Fill Base:", "Determines the fill's base elevation value", defaultFont, graphics);
			// The base text box sits right of its label on the same row and starts with the line's
			// fill baseline, formatted in the current culture.
			ControlFactory.InitTextBox(transTb, new Point(transLab.Right + left, visibleCheck.Bottom + left), ((float)GraphLine.FillBaseline).ToString(), "", defaultFont, graphics);
			// Five character widths hold short numbers; with an 8 px character width the box is 40
			// px wide.
			transTb.Width = 5 * (int)ControlHelper.GetCharWidth(graphics, defaultFont);
			transTb.TextChanged += new EventHandler(UpdateTextTextChanged);
			ControlHelper.AlignLabel(transLab, transTb);

			// color
			ControlFactory.InitLabel(colLab, new Point(visibleCheck.Left, transTb.Bottom + left), "Fill Color:", "Determines the fill's color", defaultFont, graphics);
			ControlFactory.InitButton((Button)colCb, new Point(colLab.Left, colLab.Bottom + 1), "", "Fill Color", defaultFont, graphics);
			colCb.Width = inputWidth;
			colCb.ColorChanged += new EventHandler<ColorEventArgs>(FillColorButton_OnColorChanged);

			// opacity
			ControlFactory.InitLabel(transparencyLabel, new Point(visibleCheck.Left, colCb.Bottom + left), "Fill Transparency:", "Determines the fill's transparency, or opacity", defaultFont, graphics);
			transparencyTb.Name = "FTransTrackbar";
			transparencyTb.Location = new Point(transparencyLabel.Left, transparencyLabel.Bottom + 1);
			transparencyTb.Width = inputWidth;
			// The track bar spans 0 to 255, one position per alpha value.
			transparencyTb.Minimum = 0;
			transparencyTb.Maximum = 255;
			transparencyTb.TickStyle = TickStyle.None;
			transparencyTb.ValueChanged += new EventHandler(FillTransTrackbar_ValueChanged);

			tab.SuspendLayout();
			// Sized from the transparency track bar, the last row on the page.
			tab.Size = new Size(transparencyTb.Right + top, ControlFactory.GetBottom(transparencyTb, graphics) + top);
			tab.Name = TabPageNames[(int)TPInd.Fill];
			// Order must follow FCInd, seven names for seven controls.
			ControlFactory.NameControls(GroupFillControls, visibleCheck, transLab, transTb, colLab, colCb, transparencyLabel, transparencyTb);
			tab.Controls.Add(visibleCheck);
			tab.Controls.Add(transLab);
			tab.Controls.Add(transTb);
			tab.Controls.Add(colLab);
			tab.Controls.Add(colCb);
			tab.Controls.Add(transparencyLabel);
			tab.Controls.Add(transparencyTb);
			ControlFactory.FinishTabPage(tab);
			tab.ResumeLayout();

			return tab;
		}

		/// <summary>
		/// Initialize tabs to be added to a ITab container
		/// </summary>
		/// <param name="top">The margin around the controls</param>
		/// <param name="left">The vertical spacing between the rows</param>
		/// <param name="defaultFont">The font of the controls</param>
		/// <param name="graphics">Used for measuring the controls</param>
		/// <returns>The tab page</returns>
		private TabPage initPointsTab(int top, int left, Font defaultFont, Graphics graphics)
		{
			// Builds the Points page: visible box, shape combo, fill and outline color buttons,
			// and size track bar.
			TabPage tab = new TabPage("Points");

			CheckBox visibleCheck = new CheckBox();

			Label shapeLabel = new Label();
			ShapeComboBox shapeCombo = new ShapeComboBox();
			Label fillLabel = new Label();
			ColorButton innerColCb = new ColorButton();
			Label outlineLabel = new Label();
			ColorButton outerColCb = new ColorButton();
			Label sizeLabel = new Label();
			NumericTrackBar sizeTb = new NumericTrackBar();

			tab.Tag = new LayoutInfo(top, left);

			// visible
			ControlFactory.InitCheckBox(visibleCheck, new Point(top, top), "Visible:", "Determines if the graph points are visible", defaultFont, graphics);
			visibleCheck.CheckedChanged += new EventHandler(PointsVisibleCheck_CheckedChanged);

			// shape
			ControlFactory.InitLabel(shapeLabel, new Point(visibleCheck.Left, visibleCheck.Bottom + left), "Shape Type:", "Determines if the points need to be visualized as a line, or as a filled or outlined shape", defaultFont, graphics);
			ControlFactory.InitComboBox((ComboBox)shapeCombo, new Point(shapeLabel.Left, shapeLabel.Bottom + 1), "Shape type", defaultFont, graphics);
			// The shape combo gets half the standard input width.
			shapeCombo.Width = inputWidth / 2;
			shapeCombo.SetShapeSize(4f);
			shapeCombo.SelectedIndexChanged += new EventHandler(PointsShapeCombo_SelectedIndexChanged);

			// color
			ControlFactory.InitLabel(fillLabel, new Point(visibleCheck.Left, shapeCombo.Bottom + left), "Point Fill Color:", "Determines the color of the point's fill", defaultFont, graphics);
			ControlFactory.InitButton((Button)innerColCb, new Point(fillLabel.Left, fillLabel.Bottom + 1), "", "Point Fill Color", defaultFont, graphics);
			innerColCb.Width = inputWidth;
			innerColCb.ColorChanged += PointsFillColorButton_OnColorChanged;

			ControlFactory.InitLabel(outlineLabel, new Point(visibleCheck.Left, innerColCb.Bottom + left), "Point Outline Color:", "Determines the color of the point's outline", defaultFont, graphics);
			ControlFactory.InitButton((Button)outerColCb, new Point(outlineLabel.Left, outlineLabel.Bottom + 1), "", "Point Outline Color", defaultFont, graphics);
			outerColCb.Width = inputWidth;
			// Only the outline button gets a starting color here; initPointsGroup later sets both
			// colors from the line.
			outerColCb.SetColor(GraphLine.PointsLineColor);
			outerColCb.ColorChanged += PointsLineColorButton_OnColorChanged;

			// size
			ControlFactory.InitLabel(sizeLabel, new Point(visibleCheck.Left, outerColCb.Bottom + left), "Point Size:", "Determines the size of the points", defaultFont, graphics);
			sizeTb.Name = "PointsSizeTrackbar";
			sizeTb.Location = new Point(sizeLabel.Left, sizeLabel.Bottom + 1);
			sizeTb.Width = inputWidth;
			sizeTb.SetStepCount(256);
			sizeTb.SetMinimumValue(1f);
			sizeTb.SetMaximumValue(5f);
			sizeTb.TickStyle = TickStyle.None;
			// Replaces the width set above with the same width plus a fixed height of 21 px.
			sizeTb.Size = new Size(inputWidth, 21);
			sizeTb.ValueChanged += new EventHandler(PointsSizeTrackbar_ValueChanged);

			tab.SuspendLayout();
			tab.Size = new Size(sizeTb.Right + top, ControlFactory.GetBottom(sizeTb, graphics) + top);
			tab.Name = TabPageNames[(int)TPInd.Points];
			// Order must follow PCInd, nine names for nine controls.
			ControlFactory.NameControls(GroupPointsControls, visibleCheck, shapeLabel, shapeCombo, fillLabel, innerColCb, outlineLabel, outerColCb, sizeLabel, sizeTb);
			tab.Controls.Add(visibleCheck);
			tab.Controls.Add(shapeLabel);
			tab.Controls.Add(shapeCombo);
			tab.Controls.Add(fillLabel);
			tab.Controls.Add(innerColCb);
			tab.Controls.Add(outlineLabel);
			tab.Controls.Add(outerColCb);
			tab.Controls.Add(sizeLabel);
			tab.Controls.Add(sizeTb);
			ControlFactory.FinishTabPage(tab);
			tab.ResumeLayout();

			return tab;
		}

		/// <summary>
		/// Initialize tabs to be added to a ITab container
		/// </summary>
		/// <param name="top">The margin around the controls</param>
		/// <param name="left">The vertical spacing between the rows</param>
		/// <param name="defaultFont">The font of the controls</param>
		/// <param name="graphics">Used for measuring the controls</param>
		/// <returns>The tab page</returns>
		private TabPage initBarsTab(int top, int left, Font defaultFont, Graphics graphics)
		{
			// Builds the Bars page; rows are stacked width, alignment, base, color, transparency,
			// the same order initBarsGroup uses.
			TabPage tab = new TabPage("Bars");

			CheckBox visibleCheck = new CheckBox();
			Label transLab = new Label();
			TextBox transTb = new TextBox();
			Label colLab = new Label();
			ColorButton colCb = new ColorButton();
			Label transparencyLabel = new Label();
			TrackBar transparencyTb = new TrackBar();
			Label alignLabel = new Label();
			ComboBox alignCombo = new ComboBox();
			Label widthLabel = new Label();
			TextBox widthTb = new TextBox();

			tab.Tag = new LayoutInfo(top, left);

			// visible check
			ControlFactory.InitCheckBox(visibleCheck, new Point(top, top), "Visible:", "Determines if the graph fill is visible", defaultFont, graphics);
			visibleCheck.CheckedChanged += new EventHandler(BarsVisibleCheck_CheckedChanged);

			// width
			ControlFactory.InitLabel(widthLabel, new Point(visibleCheck.Left, visibleCheck.Bottom + left), "Bar Width:", "Determines the bar's width, in terms of the X axis", defaultFont, graphics);
			// Width text starts from the line's bar width and sits beside its label like the base
			// row.
			ControlFactory.InitTextBox(widthTb, new Point(widthLabel.Right + left, visibleCheck.Bottom + left), ((float)GraphLine.BarsWidth).ToString(), "", defaultFont, graphics);
			widthTb.Width = 5 * (int)ControlHelper.GetCharWidth(graphics, defaultFont);
			widthTb.TextChanged += BarWidthTextTextChanged;
			ControlHelper.AlignLabel(widthLabel, widthTb);

			// align
			ControlFactory.InitLabel(alignLabel, new Point(visibleCheck.Left, widthTb.Bottom + left), "Bar Alignment:", "Determines whether the line bar should be positioned below or centered on the data point", defaultFont, graphics);
			ControlFactory.InitComboBox(alignCombo, new Point(alignLabel.Left, alignLabel.Bottom + 1), "Bar Alignment", defaultFont, graphics);
			alignCombo.Width = inputWidth;
			// Three alignment choices from the string table; the text of the chosen item is what
			// the line stores.
			alignCombo.Items.Add(StringTable.Get(95198));
			alignCombo.Items.Add(StringTable.Get(95220));
			alignCombo.Items.Add(StringTable.Get(95236));
			// Selected before the handler is attached, so this default does not reach a preview
			// line.
			alignCombo.SelectedIndex = 1;
			alignCombo.SelectedIndexChanged += BarsAlignmentCombo_SelectedIndexChanged;

			// baseline
			ControlFactory.InitLabel(transLab, new Point(visibleCheck.Left, alignCombo.Bottom + left), "Bar Base:", "Determines the bar's base elevation value", defaultFont, graphics);
			ControlFactory.InitTextBox(transTb, new Point(transLab.Right + left, alignCombo.Bottom + left), ((float)GraphLine.FillBaseline).ToString(), "", defaultFont, graphics);
			transTb.Width = 5 * (int)ControlHelper.GetCharWidth(graphics, defaultFont);
			transTb.TextChanged += new EventHandler(UpdateBaseTextTextChanged);
			ControlHelper.AlignLabel(transLab, transTb);

			// color
			ControlFactory.InitLabel(colLab, new Point(visibleCheck.Left, transTb.Bottom + left), "Bar Color:", "Determines the bar's color", defaultFont, graphics);
			ControlFactory.InitButton((Button)colCb, new Point(colLab.Left, colLab.Bottom + 1), "", "Bar Color", defaultFont, graphics);
			colCb.Width = inputWidth;
			colCb.ColorChanged += new EventHandler<ColorEventArgs>(BarsColorButton_OnColorChanged);

			// opacity
			ControlFactory.InitLabel(transparencyLabel, new Point(visibleCheck.Left, colCb.Bottom + left), "Transparency:", "Determines the bar's transparency, or opacity", defaultFont, graphics);
			transparencyTb.Name = "FTransTrackbar";
			transparencyTb.Location = new Point(transparencyLabel.Left, transparencyLabel.Bottom + 1);
			transparencyTb.Width = inputWidth;
			// Height is taken from the track bar's preferred size.
			transparencyTb.Height = transparencyTb.PreferredSize.Height;
			transparencyTb.Minimum = 0;
			transparencyTb.Maximum = 255;
			transparencyTb.TickStyle = TickStyle.None;
			transparencyTb.ValueChanged += new EventHandler(BarsTransTrackbar_ValueChanged);

			tab.SuspendLayout();
			tab.Size = new Size(transparencyTb.Right + top, ControlFactory.GetBottom(transparencyTb, graphics) + top);
			tab.Name = TabPageNames[(int)TPInd.Bars];
			// Passed in BCInd order, which differs from the order of the Add calls below; the
			// names follow this list.
			ControlFactory.NameControls(GroupBarsControls, visibleCheck, transLab, transTb, colLab, colCb, transparencyLabel, transparencyTb, alignLabel, alignCombo, widthLabel, widthTb);
			tab.Controls.Add(visibleCheck);
			tab.Controls.Add(transLab);
			tab.Controls.Add(transTb);
			tab.Controls.Add(colLab);
			tab.Controls.Add(colCb);
			tab.Controls.Add(transparencyLabel);
			tab.Controls.Add(transparencyTb);
			tab.Controls.Add(widthLabel);
			tab.Controls.Add(widthTb);
			tab.Controls.Add(alignLabel);
			tab.Controls.Add(alignCombo);
			ControlFactory.FinishTabPage(tab);
			tab.ResumeLayout();

			return tab;
		}

		/// <summary>
		/// Adds an example graph for this line
		/// </summary>
		/// <param name="tabs">The TabControl for this view</param>
		/// <param name="preview">A graph that will be used to preview the line results</param>
		private void initPreview(SingleLineGraph preview, TabControl tabs)
		{
			// Null entries mark pages removed because the line's options lack that group; each
			// branch below reads a page only when the options report its group.
			Control[] tabGroups =
				ControlHelper.FindControls(TabPageNames, tabs.Controls);

			// Scale is taken from the parent graph so the preview shows the line at the same data
			// units per pixel.
			SingleLineGraph parentGraph = GraphLine.GetParentGraph();

			//figure out scale of preview graph
			Rectangle tabSize = preview.GraphArea;
			Rectangle previewSize = parentGraph.GraphArea;
			// Uses the alternate axes when the line is plotted on them.
			Axis previewX = GraphLine.UseAltX ? parentGraph.AltXAxis : parentGraph.XAxis;
			Axis previewY = GraphLine.UseAltY ? parentGraph.AltYAxis : parentGraph.YAxis;

			// If we're in elevation mode, this is important
			float xMininimum = GraphLine.ElevationMode ? GraphLine.Elevation - GraphLine.MaxX : GraphLine.MinX;
			// In elevation mode X values are mirrored about Elevation: with Elevation 1000, MinX
			// 10 and MaxX 50 the line spans 950 to 990, and the view bounds are mirrored the same
			// way.
			float xMaximum = GraphLine.ElevationMode ? GraphLine.Elevation - GraphLine.MinX : GraphLine.MaxX;
			float viewMin = GraphLine.ElevationMode ? GraphLine.Elevation - previewX.Max : previewX.Min;
			float viewMax = GraphLine.ElevationMode ? GraphLine.Elevation - previewX.Min : previewX.Max;

			// Ratios of preview area to parent area in pixels; a 200 px wide preview under an 800
			// px wide parent gives 0.25.
			float widthScale = (float)tabSize.Width / (float)previewSize.Width;
			float heightScale = (float)tabSize.Height / (float)previewSize.Height;

			// figure out the scale of one axis in terms of the other
			// The swapping if the X/Y axis' are flipped is necessary, 
			// because we're dealing with showing projections of the line
			float xScale, yScale;
			// With X drawn vertically, X units lie along the height, so X uses the height ratio
			// and Y the width ratio; otherwise an X range of 100 with a width ratio of 0.25 gives
			// xScale 25 data units.
			if (parentGraph.XAxisVertical)
			{
				xScale = previewX.Range * heightScale;
				yScale = previewY.Range * widthScale;
			}
			else
			{
				xScale = previewX.Range * widthScale;
				yScale = previewY.Range * heightScale;
			}

			// create the line for the preview graph
			// We want to reposition the graph's viewable window so that the line
			// is displayed well, but is still internally consistent.
			preview.GraphLines.Clear();
			// The preview window will be centered on this point, in data units.
			PointF middle = new PointF(0f, 0f);
			DataLine line;
			// With fewer than two points there is no data to show, so a three-point sample line
			// around the origin fills the window from its left edge to its right edge.
			if (GraphLine.Count < 2)
			{
				middle = new PointF(0f, 0f);
				line = preview.GraphLines.AddLine();
				line.Add(-xScale / 2f, -yScale / 2f);
				line.Add(0f, yScale / 3f);
				line.Add(xScale / 2f, 0f);
			}
			else
			{
				middle = new PointF(0f, 0f);

				// figure out where to position the middle of the visual:
				// the middle of the part of the line that lies in the current graph's window
				if (xMininimum > viewMin)
				{
					// Line starts inside the view: center on the visible part, from the line start
					// to its own end or to the view end.
					if (xMaximum < previewX.Max)
						middle.X = (xMininimum + xMaximum) / 2f;
					else
						middle.X = (xMininimum + viewMax) / 2f;
				}
				else if (xMaximum < viewMax)
				{
					// Line starts before the view but ends inside it: center between the view
					// start and the line end.
					middle.X = (viewMin + xMaximum) / 2f;
					
				}
				else
				{
					middle.X = (viewMin + viewMax) / 2f;
				}


				// update the mids if they fall outside the options
				if (middle.X - xScale / 2f < viewMin)
					middle.X = viewMin + xScale / 2f;
				else if (middle.X + xScale / 2f > viewMax)
					middle.X = viewMax - xScale / 2f;
				

				// now figure out the average value at the middle
				// and center the view there, skipping NaN values
				line = preview.GraphLines.AddLine();
				// Copies every point of the edited line into the preview, so changes made in the
				// preview never touch the real data.
				for (int i = 0; i < GraphLine.Count; i++)
					line.Add(GraphLine.Keys[i], GraphLine.Values[i]);

				int minInd, maxInd;
				// FindRange gives the index span of points inside the window; the loop below
				// treats maxInd as inclusive.
				line.FindRange(middle.X - xScale / 2f, middle.X + xScale / 2f, out minInd, out maxInd);
				int numIn = 0;
				float total = 0.0f;
				// Averages the values in the window, skipping NaN gaps: values 2, NaN, 4 give
				// middle.Y 3. If every value is NaN, middle.Y stays 0.
				for (int i = minInd; i <= maxInd; i++)
				{
					if (!float.IsNaN(line.Values[i]))
					{
						numIn++;
						total += (float)line.Values[i];
					}
				}
				if (numIn > 0)
					middle.Y = total / numIn;
			}

			preview.MouseMode = GraphMouseMode.Drag;

			// setup the x- and y-axis
			preview.XAxis.Min = middle.X - xScale / 2f;
			// Together with the line above, the axes span xScale by yScale data units centered on
			// middle.
			preview.XAxis.Max = middle.X + xScale / 2f;
			preview.YAxis.Min = middle.Y - yScale / 2f;
			preview.YAxis.Max = middle.Y + yScale / 2f;

			// copy graph attributes
			preview.GraphBackColor = parentGraph.GraphBackColor;
			// Copies the parent's look, including the vertical-X flag the scale swap above
			// assumed.
			preview.GridColor = parentGraph.GridColor;
			preview.GridVisible = parentGraph.GridVisible;
			preview.GridXSpacing = parentGraph.GridXSpacing;
			preview.GridYSpacing = parentGraph.GridYSpacing;
			preview.XAxisVertical = parentGraph.XAxisVertical;

			Control[] lineTab;
			// For each group the line supports, settings come from the page controls that
			// InitializeValues has just filled, so the preview matches the form; otherwise they
			// are copied from the edited line.
			if (GraphLine.GetOptions().HasLineGroup)
			{
				lineTab = 
					ControlHelper.FindControls(GroupLineControls, tabGroups[0].Controls);
				// Indices follow LCInd: 0 visible, 2 color, 4 style, 6 width.
				line.LineVisible = ((CheckBox)lineTab[0]).Checked;
				line.LineColor = ((ColorButton)lineTab[2]).GetColor();
				line.LineStyle = (DashStyle)((ComboBox)lineTab[4]).SelectedItem;
				line.LineWidth = ((NumericTrackBar)lineTab[6]).GetNumericValue();
			}
			else
			{
				line.LineVisible = GraphLine.LineVisible;
				line.LineColor = GraphLine.LineColor;
				line.LineStyle = GraphLine.LineStyle;
				line.LineWidth = GraphLine.LineWidth;
			}
			if (GraphLine.GetOptions().HasFillGroup)
			{
				lineTab =
					ControlHelper.FindControls(GroupFillControls, tabGroups[1].Controls);
				line.FillVisible = ((CheckBox)lineTab[0]).Checked;
				line.FillColor = ((ColorButton)lineTab[4]).GetColor();
				line.FillAlpha = (byte)(255 - ((TrackBar)lineTab[6]).Value);
				// float.Parse throws a FormatException on text that is not a number in the current
				// culture; initFillGroup has just written this text in that culture.
				line.FillBaseline = float.Parse(lineTab[2].Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo);
			}
			else
			{
				line.FillVisible = GraphLine.FillVisible;
				line.FillColor = GraphLine.FillColor;
				line.FillAlpha = GraphLine.FillAlpha;
				line.FillBaseline = GraphLine.FillBaseline;
			}
			if (GraphLine.GetOptions().HasPointsGroup)
			{
				lineTab =
					ControlHelper.FindControls(GroupPointsControls, tabGroups[2].Controls);
				// Indices follow PCInd: 0 visible, 2 shape, 4 fill, 6 outline, 8 size.
				line.PointsVisible = ((CheckBox)lineTab[0]).Checked;
				line.PointsShape = (ShapeType)((ComboBox)lineTab[2]).SelectedItem;
				line.PointsFillColor = ((ColorButton)lineTab[4]).GetColor();
				line.PointsLineColor = ((ColorButton)lineTab[6]).GetColor();
				line.PointsSize = ((NumericTrackBar)lineTab[8]).GetNumericValue();
			}
			else
			{
				line.PointsVisible = GraphLine.PointsVisible;
				line.PointsShape = GraphLine.PointsShape;
				line.PointsFillColor = GraphLine.PointsFillColor;
				line.PointsLineColor = GraphLine.PointsLineColor;
				line.PointsSize = GraphLine.PointsSize;
			}
			if (GraphLine.GetOptions().HasBarsGroup)
			{
				lineTab =
					ControlHelper.FindControls(GroupBarsControls, tabGroups[3].Controls);
				// Indices follow BCInd: base at 2, alignment at 8 and width at 10 are read as
				// text.
				line.BarsVisible = ((CheckBox)lineTab[0]).Checked;
				line.BarsColor = ((ColorButton)lineTab[4]).GetColor();
				line.BarsAlpha = (byte)(255 - ((TrackBar)lineTab[6]).Value);
				line.BarsBaseline = float.Parse(lineTab[2].Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo);
				line.BarsAlignment = ((ComboBox)lineTab[8]).SelectedItem.ToString();
				line.BarsWidth = float.Parse(lineTab[10].Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo);
			}
			else
			{
				line.BarsVisible = GraphLine.BarsVisible;
				line.BarsColor = GraphLine.BarsColor;
				line.BarsAlpha = GraphLine.BarsAlpha;
				line.BarsBaseline = GraphLine.BarsBaseline;
				line.BarsWidth = GraphLine.BarsWidth;
				line.BarsAlignment = GraphLine.BarsAlignment;
			}

			// let the line know that it needs its viewing type set
			line.IsCustom = GraphLine.IsCustom;
		}

		/// <summary>
		/// Gets the size of the container needed to hold all of the controls
		/// </summary>
		/// <param name="c">The container for the controls</param>
		/// <param name="top">The margin around the controls</param>
		/// <param name="left">The vertical spacing between the rows</param>
		/// <returns>The size needed by the controls</returns>
		public Size AttachToContainer(Control c, int top, int left)
		{
			// Graphics from the container measures text for every control built here.
			Graphics graphics = c.CreateGraphics();

			// Set before the tab builders below read it; an 8 px character width gives 120 px.
			inputWidth = (int)(15f * ControlHelper.GetCharWidth(graphics, c.Font));

			TabControl tabs = new TabControl();
			// All four pages are built whatever the line's options say; InitializeValues removes
			// the unsupported ones.
			TabPage lineTab = initLineTab(top, left, c.Font, graphics);
			TabPage fillTab = initFillTab(top, left, c.Font, graphics);
			TabPage pointsTab = initPointsTab(top, left, c.Font, graphics);
			TabPage barsTab = initBarsTab(top, left, c.Font, graphics);

			Label nameLab = new Label();
			TextBox nameTb = new TextBox();
			CheckBox visibleCheck = new CheckBox();
			CheckBox useX = new CheckBox();
			CheckBox useY = new CheckBox();
			SingleLineGraph preview = new SingleLineGraph();

			// Margin and spacing are kept on the container for InitializeValues.
			c.Tag = new LayoutInfo(top, left);

			int maxW;

			// For manipulation of the owning container
			ControlFactory.InitLabel(nameLab, new Point(top, top), "Name:", "The line's name", c.Font, graphics);
			ControlFactory.InitTextBox(nameTb, new Point(nameLab.Left, nameLab.Bottom + 1), GraphLine.Name, "", c.Font, graphics);
			nameTb.Width = inputWidth;

			// maxW collects the widest column control, so the tabs start clear of all of them.
			maxW = inputWidth; // we'll just use this value for the maximum width of the containing column

			ControlFactory.InitCheckBox(visibleCheck, new Point(nameTb.Left, nameTb.Bottom + left), "Display line:", "Determines if the graph should be visible", c.Font, graphics);
			visibleCheck.CheckedChanged += new EventHandler(makePointsVisible_CheckedChanged);
			maxW = Math.Max(maxW, visibleCheck.Width);

			// The two axis boxes have no handler; only ApplyChanges reads them.
			ControlFactory.InitCheckBox(useX, new Point(visibleCheck.Left, visibleCheck.Bottom + left), "Alternate X Axis:", "Determines if the line should be plotted on the right hand axis", c.Font, graphics);
			maxW = Math.Max(maxW, useX.Width);

			ControlFactory.InitCheckBox(useY, new Point(useX.Left, useX.Bottom + left), "Alternate Y Axis:", "Determines if the line should be plotted on the top axis", c.Font, graphics);
			maxW = Math.Max(maxW, useY.Width);

			// Find max size for the four tabs
			Size s = lineTab.ClientSize;
			// The TabControl is sized for the largest page in each dimension, which may come from
			// different pages.
			int maxWidth = s.Width;
			int maxHeight = s.Height;
			s = fillTab.ClientSize;
			maxWidth = Math.Max(maxWidth, s.Width);
			maxHeight = Math.Max(maxHeight, s.Height);
			s = pointsTab.ClientSize;
			maxWidth = Math.Max(maxWidth, s.Width);
			maxHeight = Math.Max(maxHeight, s.Height);
			s = barsTab.ClientSize;
			maxWidth = Math.Max(maxWidth, s.Width);
			maxHeight = Math.Max(maxHeight, s.Height);

			tabs.Controls.Add(lineTab);
			tabs.Controls.Add(fillTab);
			tabs.Controls.Add(pointsTab);
			tabs.Controls.Add(barsTab);
			tabs.Font = c.Font;
			ControlFactory.FitTabControl(tabs, new Size(maxWidth, maxHeight), graphics);

			// Tabs sit right of the column: margin, column width, margin; margin 8 and maxW 120
			// put them at x 136.
			tabs.Location = new Point(2 * top + maxW, top);
			tabs.Name = "Tabs";

			// use it for previewing
			preview.Margin = 0.3f;
			// All axes are hidden on the preview; it only shows how the line looks.
			preview.XAxis.Visible = false;
			preview.YAxis.Visible = false;
			preview.AltYAxis.Visible = false;
			preview.AltXAxis.Visible = false;
			// The preview fills the column below the last check box, up to a margin before the
			// tabs and down to the tabs' bottom.
			preview.Location = new Point(useY.Left, useY.Bottom + left);
			preview.Size = new Size(tabs.Left - top - preview.Left,
				tabs.Bottom - preview.Top);
			preview.Name = "PreviewGraph";
			// Order must follow CInd; InitializeValues and the handlers read these controls by
			// index.
			ControlFactory.NameControls(ContainerControlNames, nameLab, nameTb, visibleCheck, useX, useY, tabs, preview);

			// add to the containter
			c.Controls.Add(nameLab);
			c.Controls.Add(nameTb);
			c.Controls.Add(visibleCheck);
			c.Controls.Add(useX);
			c.Controls.Add(useY);
			c.Controls.Add(tabs);
			c.Controls.Add(preview);

			// The size covers the tabs plus a margin right and below; the column ends at the tabs'
			// bottom too, since the preview is sized to it.
			return new Size(tabs.Right + top, tabs.Bottom + top);
		}

		/// <summary>
		/// Loads the line settings into the Line page and restacks its rows so hidden ones leave no
		/// gap.
		/// </summary>
		private void initLineGroup(TabPage tp)
		{
			Control[] lineTab = ControlHelper.FindControls(GroupLineControls, tp.Controls);
			Control visibleCheck = lineTab[0];
			Control colorLabel = lineTab[1];
			Control colorButton = lineTab[2];
			Control styleLabel = lineTab[3];
			Control styleCombo = lineTab[4];
			Control sizeText = lineTab[6];
			Control sizeLabel = lineTab[5];

			// Spacing comes from the LayoutInfo that initLineTab stored on the page.
			LayoutInfo layout = (LayoutInfo)tp.Tag;
			LineOptions options = GraphLine.GetOptions();

			((CheckBox)visibleCheck).Checked = GraphLine.LineVisible;
			// Setting Checked raises CheckedChanged only when the value changes, so the enabled
			// state is also set here directly.
			for (int i = 1; i < lineTab.GetLength(0); i++)
				lineTab[i].Enabled = GraphLine.LineVisible;

			((ColorButton)colorButton).SetColor(GraphLine.LineColor);
			((ComboBox)styleCombo).SelectedItem = GraphLine.LineStyle;
			((NumericTrackBar)sizeText).SetNumericValue(GraphLine.LineWidth);

			// Each row is shown only if the options allow it; hidden rows keep their old places.
			visibleCheck.Visible = options.ShowLineVisible;
			colorLabel.Visible = colorButton.Visible = options.ShowLineColor;
			styleLabel.Visible = styleCombo.Visible = options.ShowLineStyle;
			sizeLabel.Visible = sizeText.Visible = options.ShowLineWidth;

			// the top of the next
			int top = options.ShowLineVisible ? visibleCheck.Bottom + layout.Spacing : visibleCheck.Top;

			// top starts below the visible box, or at that box's place when it is hidden. Each
			// shown row puts its label at top and its input one pixel below, then moves top past
			// the input plus spacing.
			if (options.ShowLineColor)
			{
				colorLabel.Top = top;
				colorButton.Top = colorLabel.Bottom + 1;
				top = colorButton.Bottom + layout.Spacing;
			}
			if (options.ShowLineStyle)
			{
				styleLabel.Top = top;
				styleCombo.Top = styleLabel.Bottom + 1;
				top = styleCombo.Bottom + layout.Spacing;
			}
			if (options.ShowLineWidth)
			{
				sizeLabel.Top = top;
				sizeText.Top = sizeLabel.Bottom + 1;
			}
		}

		/// <summary>
		/// Fill counterpart of initLineGroup; the base row is a single line with the label aligned
		/// to its text box.
		/// </summary>
		private void initFillGroup(TabPage tp)
		{
			Control[] lineTab = ControlHelper.FindControls(GroupFillControls, tp.Controls);
			Control visibleCheck = lineTab[0];
			Control baseLabel = lineTab[1];
			Control baseText = lineTab[2];
			Control colorLabel = lineTab[3];
			Control colorButton = lineTab[4];
			Control transparencyLabel = lineTab[5];
			Control transparencyTrack = lineTab[6];

			LayoutInfo layout = (LayoutInfo)tp.Tag;
			LineOptions options = GraphLine.GetOptions();

			((CheckBox)visibleCheck).Checked = GraphLine.FillVisible;
			for (int i = 1; i < lineTab.GetLength(0); i++)
				lineTab[i].Enabled = GraphLine.FillVisible;
			// Written in the current culture so the later parses in initPreview and StoreFillGroup
			// read it back. The track bar is then set to 255 minus the alpha, the inverse of the
			// handlers.
			baseText.Text = ((float)GraphLine.FillBaseline).ToString();
			((ColorButton)colorButton).SetColor(GraphLine.FillColor);
			((TrackBar)transparencyTrack).Value = 255 - GraphLine.FillAlpha;

			// Now it's time to arrange things
			visibleCheck.Visible = options.ShowFillVisible;
			baseLabel.Visible = baseText.Visible = options.ShowFillBase;
			colorLabel.Visible = colorButton.Visible = options.ShowFillColor;
			transparencyLabel.Visible = transparencyTrack.Visible = options.ShowFillTransparency;

			int top = options.ShowFillVisible ? visibleCheck.Bottom + layout.Spacing : visibleCheck.Top;

			// Base row: the text box moves to top and AlignLabel is called to place its label
			// against it.
			if (options.ShowFillBase)
			{
				baseText.Top = top;
				ControlHelper.AlignLabel(baseLabel, baseText);

				top = baseText.Bottom + layout.Spacing;
			}
			if (options.ShowFillColor)
			{

				colorLabel.Top = top;
				colorButton.Top = colorLabel.Bottom + 1;
				top = colorButton.Bottom + layout.Spacing;
			}
			if (options.ShowFillTransparency)
			{
				transparencyLabel.Top = top;
				transparencyTrack.Top = transparencyLabel.Bottom + 1;
			}
		}

		/// <summary>
		/// Bars counterpart; the width and alignment rows have no options and are placed first.
		/// </summary>
		private void initBarsGroup(TabPage tp)
		{
			Control[] lineTab = ControlHelper.FindControls(GroupBarsControls, tp.Controls);
			Control visibleCheck = lineTab[0];
			Control baseLabel = lineTab[1];
			Control baseText = lineTab[2];
			Control colorLabel = lineTab[3];
			Control colorButton = lineTab[4];
			Control transparencyLabel = lineTab[5];
			Control transparencyTrack = lineTab[6];

			// Width and alignment controls sit at the end of the bars names, indices 9, 10, 7 and
			// 8.
			Control widthLabel = lineTab[9];
			Control widthText = lineTab[10];
			Control alignLabel = lineTab[7];
			Control alignCombo = lineTab[8];

			LayoutInfo layout = (LayoutInfo)tp.Tag;
			LineOptions options = GraphLine.GetOptions();

			((CheckBox)visibleCheck).Checked = GraphLine.BarsVisible;
			for (int i = 1; i < lineTab.GetLength(0); i++)
				lineTab[i].Enabled = GraphLine.BarsVisible;
			// Further down, IndexOf returns -1 when the stored alignment is not one of the three
			// items, which leaves the combo with no selection.
			baseText.Text = ((float)GraphLine.BarsBaseline).ToString();
			((ColorButton)colorButton).SetColor(GraphLine.BarsColor);
			((TrackBar)transparencyTrack).Value = 255 - GraphLine.BarsAlpha;
			((ComboBox)alignCombo).SelectedIndex = ((ComboBox)alignCombo).Items.IndexOf(GraphLine.BarsAlignment);

			visibleCheck.Visible = options.ShowBarsVisible;
			baseLabel.Visible = baseText.Visible = options.ShowBarsBase;
			colorLabel.Visible = colorButton.Visible = options.ShowBarsColor;
			transparencyLabel.Visible = transparencyTrack.Visible = options.ShowBarsTransparency;

			int top = options.ShowBarsVisible ? visibleCheck.Bottom + layout.Spacing : visibleCheck.Top;

			// Width and alignment rows are placed unconditionally; the optional rows follow in the
			// order base, color, transparency.
			widthText.Top = top;
			ControlHelper.AlignLabel(widthLabel, widthText);
			top = widthText.Bottom + layout.Spacing;

			alignLabel.Top = top;
			alignCombo.Top = alignLabel.Bottom + 1;
			top = alignCombo.Bottom + layout.Spacing;

			if (options.ShowBarsBase)
			{
				baseText.Top = top;
				ControlHelper.AlignLabel(baseLabel, baseText);
				top = baseText.Bottom + layout.Spacing;
			}
			if (options.ShowBarsColor)
			{
				colorLabel.Top = top;
				colorButton.Top = colorLabel.Bottom + 1;
				top = colorButton.Bottom + layout.Spacing;
			}
			if (options.ShowBarsTransparency)
			{
				transparencyLabel.Top = top;
				transparencyTrack.Top = transparencyLabel.Bottom + 1;
			}
		}


		/// <summary>
		/// Loads the points settings and stacks its rows; here each row's visibility is set right
		/// next to its placement.
		/// </summary>
		private void initPointsGroup(TabPage tp)
		{
			Control[] lineTab = ControlHelper.FindControls(GroupPointsControls, tp.Controls);
			Control visibleCheck = lineTab[0];
			Control shapeLabel = lineTab[1];
			Control shapeCombo = lineTab[2];
			Control fillLabel = lineTab[3];
			Control fillColCb = lineTab[4];
			Control outlineLabel = lineTab[5];
			Control colCb = lineTab[6];
			Control sizeLabel = lineTab[7];
			Control sizeText = lineTab[8];

			LineOptions options = GraphLine.GetOptions();
			LayoutInfo layout = (LayoutInfo)tp.Tag;

			((CheckBox)visibleCheck).Checked = GraphLine.PointsVisible;
			// A line drawn as a shape keeps the points controls enabled whatever the Visible box
			// says; StorePointsGroup saves them in the same case.
			bool en = options.HasShape || GraphLine.PointsVisible;
			for (int i = 1; i < lineTab.GetLength(0); i++)
				lineTab[i].Enabled = en;
			((ComboBox)shapeCombo).SelectedItem = GraphLine.PointsShape;
			((ColorButton)fillColCb).SetColor(GraphLine.PointsFillColor);
			((ColorButton)colCb).SetColor(GraphLine.PointsLineColor);
			((NumericTrackBar)sizeText).SetNumericValue(GraphLine.PointsSize);

			visibleCheck.Visible = options.ShowPointsVisible;

			int top = options.ShowPointsVisible ? visibleCheck.Bottom + layout.Spacing : visibleCheck.Top;

			shapeLabel.Visible = shapeCombo.Visible = options.ShowPointsShape;
			if (options.ShowPointsShape)
			{
				shapeLabel.Top = top;
				shapeCombo.Top = shapeLabel.Bottom + 1;
				top = shapeCombo.Bottom + layout.Spacing;
			}

			fillLabel.Visible = fillColCb.Visible = options.ShowPointsFillColor;
			if (options.ShowPointsFillColor)
			{
				fillLabel.Top = top;
				fillColCb.Top = fillLabel.Bottom + 1;
				top = fillColCb.Bottom + layout.Spacing;
			}

			outlineLabel.Visible = colCb.Visible = options.ShowPointsOutlineColor;
			if (options.ShowPointsOutlineColor)
			{
				outlineLabel.Top = top;
				colCb.Top = outlineLabel.Bottom + 1;
				top = colCb.Bottom + layout.Spacing;
			}

			sizeLabel.Visible = sizeText.Visible = options.ShowPointsSize;
			if (options.ShowPointsSize)
			{
				sizeLabel.Top = top;
				sizeText.Top = sizeLabel.Bottom + 1;
			}
		}

		/// <summary>
		/// Fills the container's controls with the line's settings and arranges them
		/// </summary>
		/// <param name="container">The container the controls were attached to</param>
		public void InitializeValues(Control container)
		{
			// Indices follow CInd; AttachToContainer made and named these controls.
			Control[] controls = ControlHelper.FindControls(ContainerControlNames, container.Controls);
			LineOptions options = GraphLine.GetOptions();
			Control nameLabel = controls[0];
			Control nameText = controls[1];
			Control visibleCheck = controls[2];
			Control useXCheck = controls[3];
			Control useYCheck = controls[4];
			Control preview = controls[6];
			Control tabs = controls[5];
			Control[] tabGroups = ControlHelper.FindControls(TabPageNames, tabs.Controls);
			// The layout pair stored by AttachToContainer, also passed to the tab builders when a
			// page has to be recreated.
			LayoutInfo layout = (LayoutInfo)container.Tag;
			// Disposed at the end of this method, after the last possible tab build.
			Graphics graphics = container.CreateGraphics();

			nameText.Text = GraphLine.Name;
			bool visible = GraphLine.Visible;
			// The tabs are usable only while the line is visible, matching the Display line
			// handler.
			controls[5].Enabled = visible;
			((CheckBox)visibleCheck).Checked = visible;
			((CheckBox)useXCheck).Checked = GraphLine.UseAltX;
			((CheckBox)useYCheck).Checked = GraphLine.UseAltY;

			// arrange the column of the container
			Point next = nameLabel.Location;
			// The column is restacked from the name label's place: each shown control takes next
			// and pushes it down by its height plus spacing, so with the name hidden the Display
			// line box moves to the top.
			nameLabel.Visible = nameText.Visible = options.ShowName;
			visibleCheck.Visible = options.ShowVisible;
			useXCheck.Visible = options.ShowAltX;
			useYCheck.Visible = options.ShowAltY;
			if (options.ShowName)
				next.Y = nameText.Bottom + layout.Spacing;
			if (options.ShowVisible)
			{
				visibleCheck.Location = next;
				next.Y = visibleCheck.Bottom + layout.Spacing;
			}
			if (options.ShowAltX)
			{
				useXCheck.Location = next;
				next.Y = useXCheck.Bottom + layout.Spacing;
			}
			if (options.ShowAltY)
			{
				useYCheck.Location = next;
				next.Y = useYCheck.Bottom + layout.Spacing;
			}
			// The preview takes the space left below and stretches down to the tabs' bottom.
			preview.Location = next;
			preview.Height = tabs.Bottom - preview.Top;

			// add or remove the tabs the line supports
			if (options.HasLineGroup)
			{
				// A page removed on an earlier call is missing from the lookup, so it is rebuilt
				// and appended; a page already there is just refilled.
				if (tabGroups[0] == null)
				{
					tabGroups[0] = initLineTab(layout.Margin, layout.Spacing, container.Font, graphics);
					tabs.Controls.Add(tabGroups[0]);
				}
				initLineGroup((TabPage)tabGroups[0]);
			}
			else if (tabGroups[0] != null)
				tabs.Controls.Remove(tabGroups[0]);

			if (options.HasFillGroup)
			{
				if (tabGroups[1] == null)
				{
					tabGroups[1] = initFillTab(layout.Margin, layout.Spacing, container.Font, graphics);
					tabs.Controls.Add(tabGroups[1]);
				}
				initFillGroup((TabPage)tabGroups[1]);
			}
			else if (tabGroups[1] != null)
				tabs.Controls.Remove(tabGroups[1]);

			if (options.HasPointsGroup)
			{
				if (tabGroups[2] == null)
				{
					tabGroups[2] = initPointsTab(layout.Margin, layout.Spacing, container.Font, graphics);
					tabs.Controls.Add(tabGroups[2]);
				}
				initPointsGroup((TabPage)tabGroups[2]);
			}
			else if (tabGroups[2] != null)
				tabs.Controls.Remove(tabGroups[2]);

			if (options.HasBarsGroup)
			{
				if (tabGroups[3] == null)
				{
					tabGroups[3] = initBarsTab(layout.Margin, layout.Spacing, container.Font, graphics);
					tabs.Controls.Add(tabGroups[3]);
				}
				initBarsGroup((TabPage)tabGroups[3]);
			}
			else if (tabGroups[3] != null)
				tabs.Controls.Remove(tabGroups[3]);

			// Runs last, because it reads the freshly filled page controls to style the preview
			// line.
			initPreview((SingleLineGraph)controls[6], (TabControl)controls[5]);
			graphics.Dispose();
		}

		/// <summary>
		/// Attempts to get the first line from the preview graph
		/// </summary>
		/// <param name="ctr">Container with the preview graph</param>
		/// <returns>The first line of the preview graph, otherwise null</returns>
		private DataLine findLineByBox(Control ctr)
		{
			// Climbs three parents, from a control on a page through the TabPage and TabControl to
			// the container holding the preview, so callers must be controls placed inside a tab
			// page.
			Fennoro.Components.Graphing.SingleLineGraph preview = (Fennoro.Components.Graphing.SingleLineGraph)ControlHelper.FindControl(ContainerControlNames[(int)CInd.PreviewGraph], ctr.Parent.Parent.Parent.Controls);
			// Returns null when the preview is missing or has no line yet, which every handler
			// checks.
			if (preview == null || preview.GraphLines.Count <= 0)
				return null;

			return (DataLine)preview.GraphLines.GetLine(0);
		}

		public string Title
		{
			// Also the caption of Validate's error message boxes.
			get { return string.Format("Configure {0}", GraphLine.Name); }
		}

		#region Form Synchronization
		
		/// <summary>
		/// Checks only text that ApplyChanges will parse: the fill base when fill is on, then the
		/// bars base and width when bars are on. The first failure shows an error box and returns
		/// false.
		/// </summary>
		public bool Validate(Control container)
		{
			Control[] active = ControlHelper.FindControls(ContainerControlNames, container.Controls);
			Control[] tabGroups = 
				ControlHelper.FindControls(TabPageNames, active[5].Controls);

			double d;
			Control[] tabUsed;
			// A null page means the line's options lack that group, so nothing is read from it.
			if (tabGroups[1] != null)
			{
				tabUsed = 
					ControlHelper.FindControls(GroupFillControls, tabGroups[1].Controls);
				if (((CheckBox)tabUsed[0]).Checked &&
					!double.TryParse(tabUsed[2].Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo, out d))
				{
					MessageBox.Show("The fill group's base must be numeric.", Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			if (tabGroups[3] != null)
			{
				tabUsed =
					ControlHelper.FindControls(GroupBarsControls, tabGroups[3].Controls);
				// With bars off no bars text is parsed on apply, so validation ends here with
				// success.
				if (!((CheckBox)tabUsed[0]).Checked)
					return true;

				if (!double.TryParse(tabUsed[2].Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo, out d))
				{
					MessageBox.Show("The bars group's base must be numeric.", Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}

			if (tabGroups[3] != null)
			{
				tabUsed =
					ControlHelper.FindControls(GroupBarsControls, tabGroups[3].Controls);
				if (!((CheckBox)tabUsed[0]).Checked)	
					return true;

				// Index 10 is the bars width text box.
				if (!double.TryParse(tabUsed[10].Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo, out d))
				{
					MessageBox.Show("The bars group's width must be numeric.", Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Each Store helper copies one page into the edited line; a null page, meaning a removed
		/// group, leaves the line's settings as they were.
		/// </summary>
		private void StoreLineGroup(TabPage a)
		{
			if (a == null)
				return;
			Control[] controls = ControlHelper.FindControls(GroupLineControls, a.Controls);

			// this sets the graph. We need to make sure not to create new instances
			GraphLine.LineVisible = ((CheckBox)controls[0]).Checked;
			// Color, style and width are saved only while the line is visible, so a hidden line
			// keeps its earlier values.
			if (GraphLine.LineVisible)
			{
				GraphLine.LineColor = ((ColorButton)controls[2]).GetColor();
				GraphLine.LineStyle = (DashStyle)((ComboBox)controls[4]).SelectedItem;
				GraphLine.LineWidth = ((NumericTrackBar)controls[6]).GetNumericValue();
			}
		}
		private void StoreFillGroup(TabPage a)
		{
			if (a == null)
				return;
			Control[] controls = ControlHelper.FindControls(GroupFillControls, a.Controls);

			GraphLine.FillVisible = ((CheckBox)controls[0]).Checked;
			if (GraphLine.FillVisible)
			{
				// Parsed without TryParse because ApplyChanges runs Validate first, which rejects
				// non-numeric base text while fill is on.
				GraphLine.FillBaseline = float.Parse(controls[2].Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo);
				GraphLine.FillColor = ((ColorButton)controls[4]).GetColor();
				// Alpha is 255 minus the track bar position.
				GraphLine.FillAlpha = (byte)(255 - ((TrackBar)controls[6]).Value);
			}
		}
		private void StorePointsGroup(TabPage a)
		{
			if (a == null)
				return;
			Control[] controls = ControlHelper.FindControls(GroupPointsControls, a.Controls);

			GraphLine.PointsVisible = ((CheckBox)controls[0]).Checked;
			// Saved also when the options report a shape, matching the enabled rule in
			// initPointsGroup.
			if (GraphLine.PointsVisible || GraphLine.GetOptions().HasShape)
			{
				GraphLine.PointsShape = (ShapeType)((ComboBox)controls[2]).SelectedItem;
				GraphLine.PointsFillColor = ((ColorButton)controls[4]).GetColor();
				GraphLine.PointsLineColor = ((ColorButton)controls[6]).GetColor();
				GraphLine.PointsSize = ((NumericTrackBar)controls[8]).GetNumericValue();
			}
		}
		private void StoreBarsGroup(TabPage a)
		{
			if (a == null)
				return;
			Control[] controls = ControlHelper.FindControls(GroupBarsControls, a.Controls);

			GraphLine.BarsVisible = ((CheckBox)controls[0]).Checked;
			if (GraphLine.BarsVisible)
			{
				// Validate checked both the base and the width text while bars are on.
				GraphLine.BarsBaseline = float.Parse(controls[2].Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo);
				GraphLine.BarsColor = ((ColorButton)controls[4]).GetColor();
				GraphLine.BarsAlpha = (byte)(255 - ((TrackBar)controls[6]).Value);
				GraphLine.BarsWidth = float.Parse(controls[10].Text, System.Globalization.NumberStyles.Float, System.Globalization.NumberFormatInfo.CurrentInfo);
				GraphLine.BarsAlignment = ((ComboBox)controls[8]).SelectedItem.ToString();
			}
		}

		/// <summary>
		/// Validates, then writes the whole form back to the edited line between SuspendGraphEvents
		/// and ResumeGraphEvents on its parent graph; returns false with nothing written when
		/// validation fails.
		/// </summary>
		public bool ApplyChanges(Control container)
		{
			if (!Validate(container))
				return false;

			Control[] active = ControlHelper.FindControls(ContainerControlNames, container.Controls);
			Control[] tabGroup = 
				ControlHelper.FindControls(TabPageNames, active[5].Controls);

			// Keep every write to the line between this call and ResumeGraphEvents.
			GraphLine.GetParentGraph().SuspendGraphEvents();
			GraphLine.Name = active[1].Text;
			GraphLine.Visible = ((CheckBox)active[2]).Checked;
			GraphLine.UseAltX = ((CheckBox)active[3]).Checked;
			GraphLine.UseAltY = ((CheckBox)active[4]).Checked;
			// Group pages are stored only for a visible line; a hidden line keeps its group
			// settings.
			if (GraphLine.Visible)
			{
				StoreLineGroup((TabPage)tabGroup[0]);
				StoreFillGroup((TabPage)tabGroup[1]);
				StorePointsGroup((TabPage)tabGroup[2]);
				StoreBarsGroup((TabPage)tabGroup[3]);
			}
			GraphLine.GetParentGraph().ResumeGraphEvents();

			return true;
		}
		#endregion

		/// <summary>
		/// Positions in GroupBarsControls, matching the control order passed to NameControls in
		/// initBarsTab.
		/// </summary>
		private enum BCInd : int
		{
			Visible = 0,
			BaseLabel = 1,
			Base = 2,
			ColorLabel = 3,
			Color = 4,
			TransparencyLabel = 5,
			Transparency = 6,
			AlignmentLabel = 7,
			Alignment = 8,
			WidthLabel = 9,
			Width = 10,
		}

		/// <summary>
		/// Positions in ContainerControlNames, matching AttachToContainer's naming order; the
		/// handlers use Tabs and PreviewGraph.
		/// </summary>
		private enum CInd : int
		{
			NameLabel = 0,
			Name = 1,
			Visible = 2,
			AltX = 3,
			AltY = 4,
			Tabs = 5,
			PreviewGraph = 6,
		}

		/// <summary>
		/// Positions in GroupFillControls, matching initFillTab's naming order.
		/// </summary>
		private enum FCInd : int
		{
			Visible = 0,
			BaseLabel = 1,
			Base = 2,
			ColorLabel = 3,
			Color = 4,
			TransparencyLabel = 5,
			Transparency = 6,
		}

		/// <summary>
		/// Positions in GroupLineControls; Style locates the dash style combo in the color and
		/// width handlers.
		/// </summary>
		private enum LCInd : int
		{
			Visible = 0,
			ColorLabel = 1,
			Color = 2,
			StyleLabel = 3,
			Style = 4,
			ThicknessLabel = 5,
			Thickness = 6,
		}

		/// <summary>
		/// Positions in GroupPointsControls, matching initPointsTab's naming order.
		/// </summary>
		private enum PCInd : int
		{
			Visible = 0,
			ShapeLabel = 1,
			Shape = 2,
			FillLabel = 3,
			Fill = 4,
			OutlineLabel = 5,
			Outline = 6,
			SizeLabel = 7,
			Size = 8,
		}

		/// <summary>
		/// Positions in TabPageNames; the same numbers index the page lookups in initPreview,
		/// InitializeValues, Validate and ApplyChanges.
		/// </summary>
		private enum TPInd : int
		{
			Line = 0,
			Fill = 1,
			Points = 2,
			Bars = 3,
		}
	}
}
