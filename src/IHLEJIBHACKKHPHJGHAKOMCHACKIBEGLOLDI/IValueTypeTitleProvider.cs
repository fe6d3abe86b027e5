/*
 * Declares a provider that is initialised with a detector list and a version, returns a title for
 * each value type, and announces title changes.
 */
using DRARENEX;
using System;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface IValueTypeTitleProvider
    {
        void Initialize(IDetectorList p0, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI p1);
        string GetValueTypeTitle(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD p0);
        event EventHandler<EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK> ValueTypeTitleChanged;
    }
}
