/*
 * Has the same members as the soil layer builder contract except the thickness change event: given
 * a classification chart, it builds a layer collection from input data.
 */
namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    public interface ISoilLayerDetector
    {
        void Initialize(AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.ISoilClassificationChart chart);
        int MinLayerThickness { get; set; }
        AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.ISoilLayerCollection BuildLayers(DRARENEX.MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB data);
    }
}
