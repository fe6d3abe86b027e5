using System.Collections.Generic;
using System.Linq;

namespace DRARENEX
{
	/// <summary>
	/// Picks the value types that can be graphed against the index column of logs.
	/// </summary>
	public static class OLAHMGGKOENBBEHLEGDGGLHEEPEFABEBDMNI
	{
		/// <summary>
		/// The value types the log or its secondary logs supply, index columns left out, in sort
		/// order. None before a log is set.
		/// </summary>
		public static IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> GetYValueTypes(DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE source, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log)
		{
			var layouts = new List<GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI>();
			for (var current = log; current != null && !layouts.Contains(current.LogTypeSpecific); current = current.SecondaryLog)
			{
				layouts.Add(current.LogTypeSpecific);
			}
			return GetYValueTypes(source, layouts);
		}

		/// <summary>The value types any of the layouts supplies, index columns left out, in sort order.</summary>
		public static IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> GetYValueTypes(DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE source, IEnumerable<GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI> layouts)
		{
			var list = layouts.Where(l => l != null).ToList();
			return source.ValueTypes
				.Where(vt => list.Any(l => l.MEEJKBJHLJBLNLJDJKDBGOAIEPOFJGNCHEBI(vt) && !IsIndexOf(vt, l)))
				.OrderBy(vt => vt.SortKey, System.StringComparer.Ordinal)
				.ToList();
		}

		/// <summary>Every value type all the layouts supply, index columns included.</summary>
		public static IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> IOBDCEEMHOEGHKIHAOOPELLGIDHCAMPHEGMN(DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE source, IEnumerable<GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI> layouts)
		{
			var list = layouts.ToList();
			return source.ValueTypes.Where(vt => list.AGIEJFPEGEAPDMAFHHAPJPAGMFKOJOCPOHLN(vt)).ToList();
		}

		private static bool IsIndexOf(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI layout)
		{
			var column = valueType as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ;
			return column != null && column.ColumnType == layout.General.NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC();
		}
	}
}
