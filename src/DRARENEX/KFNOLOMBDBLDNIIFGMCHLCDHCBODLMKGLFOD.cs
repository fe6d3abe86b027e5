using System.Collections.Generic;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// A value type: a graphable quantity computed from a log row, with its units, the columns it
	/// needs and its keys.
	/// </summary>
	public interface KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD : FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF
	{
		string Name { get; }

		/// <summary>Key the registry finds the value type by.</summary>
		string ValueTypeKey { get; }

		/// <summary>Order of the value type in lists.</summary>
		string SortKey { get; }

		string UnitHandlerKey { get; }

		bool AcqGraphAnchoredAtZero { get; }

		/// <summary>The literature the value type is computed after, as RTF; null when it has none.</summary>
		string RtfReference { get; }

		IList<ColumnType> RequiredColumns { get; }

		IDictionary<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG> UnitParams { get; }

		/// <summary>The value of the row in the native unit (English units for most values).</summary>
		float GetNativeValue(FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row);

		EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetDefaultUnit(UnitSystem unitSystem);

		/// <summary>A new converter from the native unit to a chosen unit.</summary>
		HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ GetConverter();

		bool IsAvailableForLog(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log);

		/// <summary>Sends changes of the value type's values in the log to the handler.</summary>
		void RequestUpdatesForLog(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, System.EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA> handler);

		void StopUpdatesForLog(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, System.EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA> handler);
	}
}
