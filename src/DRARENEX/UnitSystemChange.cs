/*
 * Records a switch from one unit system to another. Both values are fixed once the constructor
 * returns.
 */
using System.Runtime.CompilerServices;
using Fennoro.Log.Data;
namespace DRARENEX {
    public class UnitSystemChange {
        
        /// <summary>
        /// Declared nullable, unlike NewSystem, so a change can carry no previous system.
        /// </summary>
        public readonly UnitSystem? OldSystem;
        public readonly UnitSystem NewSystem;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UnitSystemChange(UnitSystem? oldSystem, UnitSystem newSystem) {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            OldSystem = oldSystem;
            NewSystem = newSystem;
        }
    }
}
