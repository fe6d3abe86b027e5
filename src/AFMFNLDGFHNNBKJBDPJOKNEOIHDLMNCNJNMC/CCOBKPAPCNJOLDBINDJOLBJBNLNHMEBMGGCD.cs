using System.Collections.Generic;
using CBHHNELIJCHNDOEDJHNNOJGFGFBDEFHIAGLJ = InsituValueTypes.IntPair;
using EPGNIMGGLAIODJOFNICGMNHNNIKIIJFDKDNP = Model.ThickSegment;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    /// <summary>
    /// Turns classified depth samples (depth x 1000, soil type) into layers of at least
    /// MinLayerThickness, each sample spanning the depth increment around its depth.
    /// </summary>
    public interface CCOBKPAPCNJOLDBINDJOLBJBNLNHMEBMGGCD
    {
        int MinLayerThickness { get; set; }

        IEnumerable<EPGNIMGGLAIODJOFNICGMNHNNIKIIJFDKDNP> CGNFLAKNEFJCDJKHFNONJMIHDKHIOBJECFGK(IEnumerable<CBHHNELIJCHNDOEDJHNNOJGFGFBDEFHIAGLJ> pointsIn, int depthIncrement);
    }
}
