using System;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// Converts a value type's values between its native unit and the unit currently chosen for
	/// it. The native unit is the value type's unit in NativeUnitSystem.
	/// </summary>
	public interface HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ
	{
		KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD ValueType { get; }

		EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC CurrentUnit { get; set; }

		UnitSystem NativeUnitSystem { get; set; }

		event EventHandler CurrentUnitChanged;

		double ConvertFromNative(double value);

		double ConvertToNative(double value);
	}
}
