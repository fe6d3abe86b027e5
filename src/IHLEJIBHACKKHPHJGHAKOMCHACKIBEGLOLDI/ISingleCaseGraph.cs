/*
 * Extends the multi-case graph contract with one selected case: a case index, an alternate value
 * type, and SetCase, which takes two integers at once.
 */
using DRARENEX;
using System;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    // abstracted version of SingleCaseGraph
    public interface IGKOLJBDCJAEKIJOOPEJMPHBEJKJACCDGOEA :
        JOCGJBNBIBOEINFHDCNIJLOPPNJPOLINEIOM,
        NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK,
        IDisposable
    {
        KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD AltValueType
        {
            get;
            set;
        }
        int CaseInd
        {
            get;
            set;
        }
        void SetCase(int p0, int p1);
    }
}
