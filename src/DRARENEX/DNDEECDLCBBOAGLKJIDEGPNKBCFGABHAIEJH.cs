using System.Collections.Generic;

namespace DRARENEX
{
	/// <summary>
	/// Exports chosen value types of a log to a text file.
	/// </summary>
	public interface DNDEECDLCBBOAGLKJIDEGPNKBCFGABHAIEJH
	{
		/// <summary>
		/// Writes the log's rows with the index column and the value types, in the display units,
		/// to the file; the header goes first when asked for.
		/// </summary>
		void IFPKGEOPMEIJBAECHOKKBALHJAFMELKJNPNH(string fileName, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> valueTypes, bool includeHeader);
	}
}
