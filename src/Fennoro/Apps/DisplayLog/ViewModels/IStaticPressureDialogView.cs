using System;
using System.Collections.Generic;
using NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB;
using Fennoro.Apps.DisplayLog.DAL;

namespace Fennoro.Apps.DisplayLog.ViewModels
{
	/// <summary>
	/// The static-pressure (manual SWL) table: depth/pressure rows whose formatting, parsing and
	/// validation the controller does through the events. Show returns true on OK.
	/// </summary>
	public interface IStaticPressureDialogView
	{
		string AtmosphericLabelText { get; set; }
		string DepthHeaderText { get; set; }
		string PressureHeaderText { get; set; }
		IList<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE> PressureNodes { get; set; }

		event EventHandler SaveClicked;
		event EventHandler<HandledDataGridViewCellFormattingEventArgs> CellFormatting;
		event EventHandler<HandledDataGridViewCellParsingEventArgs> CellParsing;
		event EventHandler<HandledDataGridViewCellValidatingEventArgs> CellValidating;
		event EventHandler<RowValidatingEventArgs<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE>> RowValidating;

		void RefreshTable();
		bool Show();
	}

	/// <summary>
	/// Formats the table's numbers for display; the view keeps the one it is given.
	/// </summary>
	public interface IFormatter
	{
	}

	/// <summary>
	/// Texts the view reads by their number in the program's string table.
	/// </summary>
	public static class LocalizationManager
	{
		public static string Translate(string id)
		{
			return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(int.Parse(id));
		}
	}
}
