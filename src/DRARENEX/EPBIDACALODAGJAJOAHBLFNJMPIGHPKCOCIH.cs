using System;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// The display-unit preferences: the unit of each value type, the default unit system, and
	/// the converters kept on them.
	/// </summary>
	public interface EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH : OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE, Fennoro.Log.Data.Providers.Masked.IMaskedDataProvider
	{
		new UnitSystem DefaultUnitType { get; set; }

		event EventHandler<BALIKHFOFNOGGALGJABICOAJCPMNFNFGGFAH> DefaultUnitTypeChanged;

		EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetUnit(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType);

		EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetUnit(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF quantity);

		/// <summary>The smallest axis span for the value type in its current unit (0 for none).</summary>
		float DEKHGKLFPOJDFFGLHFPDONOKKGCFGKLGCHPE(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType);
	}
}
