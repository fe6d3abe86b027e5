using System;
using System.Collections.Generic;
using Fennoro.Components.Graphing;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The overlay viewer: several logs drawn on one stacked line graph.
    /// </summary>
    public interface PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM : IDisposable
    {
        GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> Logs { get; }
        IList<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> ValueTypes { get; }
        IStackedLineGraph Graph { get; }
        void SetDefaultGraphLayout();
        void AttachToGraph(IStackedLineGraph p0);
        void DetachFromGraph();
        void Update();
    }
}
