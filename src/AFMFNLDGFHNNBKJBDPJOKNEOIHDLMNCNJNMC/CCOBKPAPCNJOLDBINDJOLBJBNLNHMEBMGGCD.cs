using System.Collections.Generic;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    /// <summary>
    /// Turns classified depth samples (depth x 1000, soil type) into layers of at least
    /// MinLayerThickness, each sample spanning the depth increment around its depth.
    /// </summary>
    public interface CCOBKPAPCNJOLDBINDJOLBJBNLNHMEBMGGCD
    {
        int MinLayerThickness { get; set; }

        IEnumerable<Model.ThickSegment> CGNFLAKNEFJCDJKHFNONJMIHDKHIOBJECFGK(IEnumerable<InsituValueTypes.IntPair> pointsIn, int depthIncrement);
    }
}
