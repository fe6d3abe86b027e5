using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// The value type of a data column: the row's value in that column.
	/// </summary>
	public interface FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ : KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD
	{
		ColumnType ColumnType { get; }

		/// <summary>The column this one derives from (itself for a plain column).</summary>
		ColumnType RootColumn { get; }
	}
}
