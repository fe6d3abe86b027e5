/*
 * Declares a KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI SWL point source that InitLog sets up from a
 * version, a string, a StreamReader, a number format and a log set.
 */
using DRARENEX;
using System.Globalization;
using System.IO;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    // interface primarily for HL8610 DynamicLog
    public interface IDissipationTest :
        KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI,
        KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
    {
        void InitLog(GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI p0, string p1, StreamReader p2, NumberFormatInfo p3, FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH p4);
    }
}
