/*
 * Bundles what a dissipation log set exposes: the NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK log, its
 * hydrostatic data, an atmospheric pressure in psi with its own change event, and RspText
 * alongside ReadRspFile, which maps one string to another.
 */
using DRARENEX;
using System;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /* interface to abstract the DYNAMIC_L8 log ver 5.10 format
     * * from the InvGraph UC */
    public interface FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH :
        NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG,
        KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
    {
        NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK DissipationLog
        {
            get;
        }
        /// <summary>
        /// The hydrostatic data's ParentLog is typed as this interface, so the two types refer to
        /// each other.
        /// </summary>
        IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF HydrostaticData
        {
            get;
        }
        float AtmosphericPsi
        {
            get;
        }
        event EventHandler AtmosphericPsiChanged;
        string RspText
        {
            get;
        }
        string ReadRspFile(string p0);
    }
}
