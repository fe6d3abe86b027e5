/*
 * Declares a log that InitLog sets up from a string, a version value and three further strings.
 */
using DRARENEX;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN : NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
    {
        void InitLog(string p0, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI p1, string p2, string p3, string p4);
    }
}
