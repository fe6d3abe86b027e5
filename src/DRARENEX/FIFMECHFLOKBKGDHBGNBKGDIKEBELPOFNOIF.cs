using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// A quantity whose display unit the user may choose: its kind of unit and its default unit in
	/// each unit system. Unit preferences and unit-change notices are keyed by it.
	/// </summary>
	public interface FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF
	{
		UnitType UnitType { get; }

		EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC EnglishUnit { get; }

		EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MetricUnit { get; }
	}
}
