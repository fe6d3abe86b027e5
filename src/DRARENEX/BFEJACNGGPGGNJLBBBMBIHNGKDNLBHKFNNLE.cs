using System.Collections.Generic;

namespace DRARENEX
{
	/// <summary>
	/// Finds the row of a log table at an index value (depth or time).
	/// </summary>
	public interface BFEJACNGGPGGNJLBBBMBIHNGKDNLBHKFNNLE
	{
		/// <summary>
		/// The first row whose index value is at or past the value, in a table ordered by index
		/// value; -1 when there is none.
		/// </summary>
		int GDMBGHNBHEIPLLNLOKIJFDAOHHPLANJLJHDJ(IList<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL> table, float value);
	}
}
