/*
 * Declares a log contract, combining NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG and
 * KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, that exposes its detector list and two response objects of
 * the same type, PreResponse and PostResponse.
 */
using DRARENEX;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD :
        NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG,
        KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
    {
        IDetectorList Detectors
        {
            get;
        }
        OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON PreResponse
        {
            get;
        }
        OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON PostResponse
        {
            get;
        }
    }
}
