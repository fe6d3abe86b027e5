/*
 * Declares an overlay for static pressure nodes that is updated on a given graph for two value
 * types and one graph line.
 */
using MELTALIO;
using DRARENEX;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface IStaticPressureNodesOverlay
    {
        void ILAMLJFDHFKLPMJBCCNDKLIFKDOEGCLDGMBD(ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC p0);
        void UpdateStaticPressureNodesOverlay(IXYGraph p0, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD p1, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD p2, IGraphLine p3);
    }
}
