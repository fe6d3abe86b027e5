/*
 * Declares a reader that builds a NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK from a string, a log set
 * and a number format.
 */
using System.Globalization;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface IDissipationLogReader
    {
        NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK HHDNGPGKIIPCGHCNHAFCAOFEMCHCMDPICLEL(string p0, FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH p1, NumberFormatInfo p2);
    }
}
