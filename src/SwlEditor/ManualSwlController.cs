/*
 * Edits a log section's user pressure nodes as depth and pressure rows in a dialog grid. The
 * constructor binds one node list to the view and hooks its formatting, parsing, validating and
 * save events. Show sets the parent log and atmospheric pressure that new rows and saving use.
 * Nodes hold display-unit values: CreateNode converts native values in, and both saving and Show's
 * write-back convert them back to native. Typed values in one column are snapped to 0.05 steps and
 * checked against other rows' depths.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Fennoro.Log.Data;
using Fennoro.Log.Data.CustomDataSets;
using StringResources;
using UnitConversion;
// The controller's model and view under the names they are built with: the static-pressure dialog,
// its depth/pressure rows, the hydrostatic data of a dissipation log and its user pressure nodes,
// the column definitions and unit converters, and the view's cell/row event arguments.
using ControllerBase = Wizards.ControllerBase;
using ManualSwlView = Fennoro.Apps.DisplayLog.ViewModels.IStaticPressureDialogView;
using PressureNode = NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE;
using PressureNodeList = NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.EHDHBJOKEBLDBIOEHGGECCFJBKGEOMJCFELJ;
using LogSection = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF;
using LogFile = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH;
using SwlPoint = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB;
using ColumnDefinitionProvider = DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB;
using UnitConverter = DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ;
using UnitConverterRegistry = DRARENEX.OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE;
using CellFormattingArgs = Fennoro.Apps.DisplayLog.DAL.HandledDataGridViewCellFormattingEventArgs;
using CellParsingArgs = Fennoro.Apps.DisplayLog.DAL.HandledDataGridViewCellParsingEventArgs;
using CellValidatingArgs = Fennoro.Apps.DisplayLog.DAL.HandledDataGridViewCellValidatingEventArgs;
namespace SwlEditor

{
	public class ManualSwlController: ControllerBase
	{
		private readonly ManualSwlView view;

		private readonly PressureNodeList nodes;

		/// <summary>
		/// Both converters come from the column definitions with English as the native unit system.
		/// </summary>
		private readonly UnitConverter pressureConverter;

		private readonly UnitConverter depthConverter;

		private readonly Func<PressureNode> nodeFactory;

		/// <summary>
		/// Saving writes only when this is non-empty, and it starts as "", so FilePath must be set
		/// before save clicks have any effect.
		/// </summary>
		private string filePath;

		/// <summary>
		/// Native-unit value read from the parent log in Show; it stays 0 until Show runs and may
		/// be NaN when the log has none.
		/// </summary>
		private float atmosphericPressure;

		private LogFile parentLog;

		public string FilePath
		{
			get
			{
				return filePath;
			}
			set
			{
				filePath = value;
			}
		}

		public ManualSwlController(ManualSwlView view, UnitConverterRegistry converterRegistry, ColumnDefinitionProvider columnProvider, PressureNodeList nodeList, Func<PressureNode> nodeFactory)
		{
			filePath = "";
			// Only view, nodeList and nodeFactory are checked here.
			if (view == null || nodeList == null || nodeFactory == null)
			{
				throw new ArgumentNullException();
			}
			this.nodeFactory = nodeFactory;
			this.view = view;
			depthConverter = columnProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Depth].GetConverter();
			depthConverter.NativeUnitSystem = UnitSystem.English;
			pressureConverter = columnProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Pressure].GetConverter();
			pressureConverter.NativeUnitSystem = UnitSystem.English;
			converterRegistry.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(depthConverter);
			converterRegistry.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(pressureConverter);
			nodes = nodeList;
			// Adding, editing and removing must be allowed for the grid to change the list; adding
			// raises AddingNew, which OnAddingNew answers.
			nodes.AllowEdit = true;
			nodes.AllowNew = true;
			nodes.AllowRemove = true;
			nodes.AddingNew += OnAddingNew;
			this.view.CellFormatting += OnCellFormatting;
			this.view.CellParsing += OnCellParsing;
			this.view.CellValidating += OnCellValidating;
			this.view.RowValidating += OnRowValidating;
			this.view.PressureNodes = nodes;
			this.view.SaveClicked += OnSaveClicked;
		}

		public void Show(LogSection section)
		{
			parentLog = section.ParentLog;
			view.DepthHeaderText = string.Format(StringTable.Get(34194), depthConverter.CurrentUnit.Symbol);
			view.PressureHeaderText = string.Format(StringTable.Get(34220), pressureConverter.CurrentUnit.Symbol);
			atmosphericPressure = parentLog.AtmosphericPsi;
			// When the log has no atmospheric value (NaN), the label gets a fixed fallback string
			// instead of a formatted pressure with its unit.
			string atmosphericText = (float.IsNaN(atmosphericPressure) ? StringTable.Get(34270) : string.Format(StringTable.Get(34252), UnitConverterExtensions.FormatValue(pressureConverter, (double)atmosphericPressure, CultureInfo.CurrentCulture), pressureConverter.CurrentUnit.Symbol));
			view.AtmosphericLabelText = StringTable.Get(34292) + atmosphericText;
			// Section nodes are converted from native into display units; LoadStoredNodes may then
			// replace them all with stored data.
			nodes.Clear();
			foreach (PressureNode node in from spn in section.GetUserPressureNodes()
				select CreateNode(spn.CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE, spn.JJAFOEIOEGHJGFMMMOBFMLFOGOLAHFNCEELF))
			{
				nodes.Add(node);
			}
			LoadStoredNodes();
			view.RefreshTable();
			// A false result leaves the section untouched. Otherwise its user nodes are replaced
			// by the table rows, converted back to native and sorted ascending by the member that
			// CreateNode receives as depth.
			if (!view.Show())
			{
				return;
			}
			section.GetUserPressureNodes().Clear();
			foreach (SwlPoint point in nodes.Select((PressureNode d) => new SwlPoint((float)depthConverter.ConvertToNative((double)d.Depth), (float)pressureConverter.ConvertToNative((double)d.Pressure), true)).OrderBy((SwlPoint spn) => spn.CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE))
			{
				section.GetUserPressureNodes().Add(point);
			}
		}

		private void LoadStoredNodes()
		{
			// This is null when there is no parent log, no additional data or nothing loaded, and
			// the section's nodes then stay. A non-null empty list clears the table.
			IList<ManualSwlData> storedData = parentLog?.AdditionalData?.LoadManualSwlDataSet(true, true);
			if (storedData == null)
			{
				return;
			}
			nodes.Clear();
			foreach (ManualSwlData manualSwlData in storedData)
			{
				nodes.Add(CreateNode(manualSwlData.Depth, manualSwlData.Value));
			}
		}

		private void SaveNodes()
		{
			// Skipped when no file path is set or the table is empty, so removing every row never
			// stores an empty set. A null parent log or data store also skips the write.
			if (filePath != null && !(filePath == string.Empty) && nodes != null && nodes.Count != 0)
			{
				// Values are converted to native but, unlike Show's write-back, kept in table
				// order.
				parentLog?.AdditionalData?.SaveManualSwlDataSet((from d in nodes
					select new ManualSwlData((float)depthConverter.ConvertToNative((double)d.Depth), (float)pressureConverter.ConvertToNative((double)d.Pressure))).ToList());
			}
		}

		/// <summary>
		/// Converts native-unit depth and pressure into display units for a freshly made node.
		/// </summary>
		private PressureNode CreateNode(float depth, float pressure)
		{
			PressureNode node = nodeFactory();
			node.Depth = (float)depthConverter.ConvertFromNative(depth);
			node.Pressure = (float)pressureConverter.ConvertFromNative(pressure);
			return node;
		}

		private void OnRowValidating(object sender, NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.RowValidatingEventArgs<PressureNode> e)
		{
			if (e.Row == null)
			{
				return;
			}
			// Cancels the row commit and shows the message; the checks run in order and stop at
			// the first failure.
			Action<string> action = delegate(string msg)
			{
				e.Cancel = true;
				e.SetErrorText(msg);
			};
			if (float.IsNaN(e.Row.Depth))
			{
				action(StringTable.Get(34340));
				return;
			}
			if (e.Row.Depth < 0f)
			{
				action(StringTable.Get(34390));
				return;
			}
			// Depth is snapped before comparing: 2.02 / 0.05 = 40.4 rounds to 40, and 40 × 0.05f
			// gives 2.0, which collides with an existing row at 2.0. The row's own value is not
			// changed here.
			float d = (float)Math.Round(e.Row.Depth / 0.05) * 0.05f;
			for (int num = 0; num < nodes.Count; num++)
			{
				if (num != e.RowIndex && d == nodes[num].Depth)
				{
					action(StringTable.Get(34476));
					return;
				}
			}
			if (float.IsNaN(e.Row.Pressure))
			{
				action(StringTable.Get(34580));
			}
			else if (e.Row.Pressure < 0f)
			{
				action(StringTable.Get(34636));
			}
		}

		private void OnCellValidating(object sender, CellValidatingArgs e)
		{
			// Rejects anything that is not text parsing as a number under the current culture,
			// blank text included, and then negatives. Both checks apply to every column.
			if (!(e.FormattedValue is string) || !double.TryParse((string)e.FormattedValue, out var result) || double.IsNaN(result))
			{
				e.Cancel = true;
				e.SetErrorText(StringTable.Get(34728));
				return;
			}
			if (result < 0.0)
			{
				e.Cancel = true;
				e.SetErrorText(StringTable.Get(34766));
				return;
			}
			// Only the column whose name matches this string-table entry is checked for duplicate
			// depths.
			if (e.ColumnName != StringTable.Get(34840))
			{
				return;
			}
			// The list holds depths in display units, so the typed depth is compared as typed.
			// The factor is 0.05 as a float widened to double, so the rounded value can equal a
			// float depth widened to double. For example, 3.27 becomes 3.25.
			result = Math.Round(result / 0.05) * 0.05000000074505806;
			for (int i = 0; i < nodes.Count; i++)
			{
				if (i != e.RowIndex && result == (double)nodes[i].Depth)
				{
					e.Cancel = true;
					e.SetErrorText(StringTable.Get(34854));
					break;
				}
			}
		}

		private void OnCellParsing(object sender, CellParsingArgs e)
		{
			// Only text bound for float properties is handled; anything else is left to the grid's
			// default parsing.
			if (e.DesiredType != typeof(float) || !(e.Value is string))
			{
				return;
			}
			string text = (string)e.Value;
			// Blank or whitespace-only text becomes NaN, which OnRowValidating then rejects.
			if (text.Trim() == string.Empty)
			{
				e.Value = float.NaN;
			}
			else
			{
				// Unparsable text returns without marking parsing as applied, so the grid's own
				// parsing handles it.
				if (!double.TryParse(text, out var result))
				{
					return;
				}
				// Values stay in display units like the nodes (converted to native on save).
				if (e.ColumnName == StringTable.Get(34962))
				{
					result = Math.Round(result / 0.05) * 0.05000000074505806;
				}
				// For example, 1.24 in the snapped column gives 24.8, which rounds to 25; times
				// the widened 0.05 that is about 1.25, stored as the float 1.25.
				e.Value = (float)result;
			}
			e.SetParsingApplied(true);
		}

		private void OnCellFormatting(object sender, CellFormattingArgs e)
		{
			// Only float cell values being shown as text are handled.
			if (e.DesiredType != typeof(string) || !(e.Value is float))
			{
				return;
			}
			float num = (float)e.Value;
			if (float.IsNaN(num))
			{
				// NaN is shown as an empty cell, the inverse of OnCellParsing turning blank text
				// into NaN.
				e.Value = string.Empty;
			}
			else
			{
				// Every column not matching this entry is formatted with the pressure converter.
				UnitConverter converter = ((e.ColumnName == StringTable.Get(34976)) ? depthConverter : pressureConverter);
				e.Value = converter.FormatConvertedValue(num, CultureInfo.CurrentCulture);
			}
			e.SetFormattingApplied(true);
		}

		private void OnAddingNew(object sender, AddingNewEventArgs e)
		{
			// The list asks for the new row's object: a node at atmospheric pressure.
			PressureNode node = nodeFactory();
			// Uses the atmospheric pressure captured by Show, which is 0 before Show runs. Depth
			// is left as the factory sets it.
			node.Pressure = (float)pressureConverter.ConvertFromNative(atmosphericPressure);
			e.NewObject = node;
		}

		private void OnSaveClicked(object sender, EventArgs e)
		{
			// Only the stored data set is written here; the section's own nodes are updated by
			// Show after the dialog closes.
			SaveNodes();
		}
	}
}
