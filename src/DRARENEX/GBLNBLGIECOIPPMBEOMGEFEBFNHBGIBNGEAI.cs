using System.Collections.Generic;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// One column layout of a log type: which column each position of a row holds.
	/// </summary>
	public interface GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI
	{
		LogType LogType { get; }

		IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP General { get; }

		/// <summary>Position of the layout among its log type's layouts.</summary>
		int LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM();

		/// <summary>Row position of each column.</summary>
		IDictionary<ColumnType, int> AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA();

		IList<ColumnType> NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP();

		IList<ColumnType> CCIKNEMGCNHDPDCGDCELAMFHAMFKINKBFFPD();
	}
}
