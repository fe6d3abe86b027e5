/*
 * Groups the azimuthal gathers taken at one depth into left and right sets, with a left strike, a
 * right strike and a default gather. Each of these can also be picked by strike direction.
 */
using System.Collections.Generic;
using Fennoro.Log.Data.Seismic;

namespace LogStitcher.Data
{
    public interface IAzimuthalDepthGather
    {
        float Depth { get; }
        IEnumerable< AzimuthalDepthGather > Lefts { get; }
        IEnumerable<AzimuthalDepthGather> Rights { get; }

        AzimuthalDepthGather LeftStrike { get; }
        AzimuthalDepthGather RightStrike { get; }
        AzimuthalDepthGather Default { get; }
        AzimuthalDepthGather this[ StrikeDirection direction ] { get; }
        float GetMin( int depthIndex );
        float GetMax( int depthIndex );
        void Invert();
        void SetIndex(StrikeDirection dir, int i);
    }
}
