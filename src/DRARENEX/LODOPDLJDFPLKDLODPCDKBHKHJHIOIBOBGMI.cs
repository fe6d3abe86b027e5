/*
 * Extension checks of whether log types can supply a value type, judged by the keys of each log
 * type's column dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;

namespace DRARENEX
{
	public static class LODOPDLJDFPLKDLODPCDKBHKHJHIOIBOBGMI
	{
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static bool MEEJKBJHLJBLNLJDJKDBGOAIEPOFJGNCHEBI (
			this GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logType, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
		{
			if (valueType == null) {
				return false;
			}
			// True only if every required column is a key of the dictionary the log type returns;
			// an empty RequiredColumns gives true.
			return valueType.RequiredColumns.All ((ct) =>logType.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA().ContainsKey (ct));
		}
		[MethodImpl (MethodImplOptions.NoInlining)]
		public static bool AGIEJFPEGEAPDMAFHHAPJPAGMFKOJOCPOHLN (
			this IEnumerable<GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI> logTypes, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
		{
			// An empty sequence yields true, even for a null value type.
			return logTypes.All ((lt) =>lt.MEEJKBJHLJBLNLJDJKDBGOAIEPOFJGNCHEBI (valueType));
		}
	}
}
