using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// The units chosen for display: a default unit system, and for any kind of unit a unit the
	/// user picked, which then applies to every quantity of that kind.
	/// </summary>
	public interface HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI
	{
		UnitSystem DefaultUnitType { get; set; }

		/// <summary>The picked unit of the quantity's kind, else its unit in the default system.</summary>
		EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetUnit(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF quantity);

		/// <summary>Picks the unit for a kind of unit; null returns the kind to the default system.</summary>
		void SpecifyUnit(UnitType unitType, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit);

		/// <summary>The unit picked for a kind of unit, or null.</summary>
		EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetSpecifiedUnit(UnitType unitType);
	}
}
