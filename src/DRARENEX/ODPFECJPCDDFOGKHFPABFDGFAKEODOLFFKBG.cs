using System;

namespace DRARENEX
{
	/// <summary>
	/// Whether a value type can be shown for a log, and whether a unit fits a value type.
	/// </summary>
	public static class ODPFECJPCDDFOGKHFPABFDGFAKEODOLFFKBG
	{
		/// <summary>
		/// True when the log, or a log down its chain of secondary logs, supplies the value type.
		/// </summary>
		public static bool CPAPHHOMMLADPJDCFJOADLCADPPPJOHEMEJF(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log)
		{
			if (valueType == null) return false;
			for (var current = log; current != null; current = current.SecondaryLog)
			{
				if (valueType.IsAvailableForLog(current)) return true;
				if (ReferenceEquals(current.SecondaryLog, log)) break;
			}
			return false;
		}

		/// <summary>Throws when the unit is not a unit of the value type's kind.</summary>
		public static void EDKPFBKFHAFNADMFGNFMHHBPMHBMPKFHKDFK(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit)
		{
			if (valueType == null || unit == null) throw new ArgumentNullException();
			if (unit.UnitType != valueType.UnitType) throw new ArgumentException(unit.Symbol);
		}
	}
}
