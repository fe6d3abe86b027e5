/*
 * Contract that receives a classification chart through Initialize and builds a soil layer
 * collection from input data. Changes to its minimum layer thickness are announced through an
 * event.
 */
using System;
using Fennoro.Log;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    public interface ISoilLayerBuilder
    {
        void Initialize(AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.ISoilClassificationChart chart);
        int MinLayerThickness { get; set; }
        event EventHandler MinLayerThicknessChanged;
        AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.ISoilLayerCollection BuildLayers(DRARENEX.MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB data);
    }
}
