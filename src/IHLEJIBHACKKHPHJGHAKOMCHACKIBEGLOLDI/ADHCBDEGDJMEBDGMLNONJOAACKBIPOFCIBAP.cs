/*
 * Declares an abstract class whose constructor passes a converter factory, a function from one
 * DRARENEX type to another, to its base constructor and then makes one static call with no
 * arguments.
 */
using System;
using Fennoro.Log.Data;
using System.Windows.Controls;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public abstract class ADHCBDEGDJMEBDGMLNONJOAACKBIPOFCIBAP : DRARENEX.NJGKAPEIGJPMCKLNNBFPNHJEFCOBGFHPJPEF
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ADHCBDEGDJMEBDGMLNONJOAACKBIPOFCIBAP(Func<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converterFactory) : base(converterFactory)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
