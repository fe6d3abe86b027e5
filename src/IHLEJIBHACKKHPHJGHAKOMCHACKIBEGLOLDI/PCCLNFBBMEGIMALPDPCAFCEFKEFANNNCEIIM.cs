using System;
using System.Collections.Generic;
using Fennoro.Components.Graphing;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The overlay viewer: several logs drawn on one stacked line graph.
    /// </summary>
    public interface PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM : HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO, IDisposable
    {
        IList<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> ValueTypes { get; }
        new IStackedLineGraph Graph { get; }
        void SetDefaultGraphLayout();
        void AttachToGraph(IStackedLineGraph p0);
        void Update();
    }
}
