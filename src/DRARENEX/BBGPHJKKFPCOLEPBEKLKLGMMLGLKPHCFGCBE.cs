/*
 * Lower-bound binary search over a table sorted ascending by X.
 */
using System;
using System.Collections.Generic;

namespace DRARENEX
{
	/// <summary>
	/// Binary search of a table ordered by index value.
	/// </summary>
	public class BBGPHJKKFPCOLEPBEKLKLGMMLGLKPHCFGCBE : BFEJACNGGPGGNJLBBBMBIHNGKDNLBHKFNNLE, ITableIndexFinder
	{
		/// <summary>
		/// Returns the first index whose X is not below value, or -1 when every X is below it. With
		/// X values 1, 3 and 5, value 3 gives 1, value 4 gives 2 and value 6 gives -1. An empty
		/// table gives -1.
		/// </summary>
		public int GDMBGHNBHEIPLLNLOKIJFDAOHHPLANJLJHDJ(IList<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL> table, float value)
		{
			if (table == null) throw new ArgumentNullException("table");
			int low = 0, high = table.Count;
			while (low < high)
			{
				// Written as low + (high - low) / 2 so the sum cannot overflow int.
				int mid = low + (high - low) / 2;
				if (table[mid].X < value) low = mid + 1;
				else high = mid;
			}
			return low < table.Count ? low : -1;
		}

		public int FindIndex(IList<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL> table, float value)
		{
			return GDMBGHNBHEIPLLNLOKIJFDAOHHPLANJLJHDJ(table, value);
		}
	}
}
