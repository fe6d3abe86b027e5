/*
 * Records one change of a column's unit by pairing the column type with its old and new unit. All
 * three values are set once in the constructor and are readonly afterwards.
 */
using System.Runtime.CompilerServices;
using Fennoro.Log.Data;
namespace DRARENEX {
	public class ColumnUnitChange {
		
		public readonly ColumnType ColumnType;
		public readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC OldUnit;
		public readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC NewUnit;
		/// <summary>
		/// Keeps the JIT from inlining this constructor into its callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ColumnUnitChange(ColumnType columnType,EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC oldUnit,EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC newUnit) {
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			ColumnType = columnType;
			OldUnit = oldUnit;
			NewUnit = newUnit;
		}
	}
}
