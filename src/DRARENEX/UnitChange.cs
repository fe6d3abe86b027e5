/*
 * Records one change of a unit by pairing the unit type with its old and new unit values. All
 * three fields are readonly and set only in the constructor, so a change cannot be altered after
 * it is built.
 */
using System.Runtime.CompilerServices;
using Fennoro.Log.Data;
namespace DRARENEX {
    public class UnitChange {
		
		public readonly UnitType UnitType;
		public readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC OldUnit;
		public readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC NewUnit;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UnitChange(UnitType unitType,EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC oldUnit,EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC newUnit) {
            // This call runs before any of the three fields is assigned.
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            UnitType = unitType;
            OldUnit = oldUnit;
            NewUnit = newUnit;
        }
	}
}
