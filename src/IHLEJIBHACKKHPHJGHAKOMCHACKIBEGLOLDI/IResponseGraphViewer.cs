using MELTALIO;
using DRARENEX;
using System;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Shows a collection of response graphs on one attached graph using a single value type.
    /// </summary>
    public interface EPNOAFAJMAJBLIFDOAAJIPJBLIDFNGGJGLKD : IDisposable
    {
        IXYGraph Graph
        {
            get;
        }
        GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> Logs
        {
            get;
        }
        KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD ValueType
        {
            get;
            set;
        }
        /* activating this will shift all lines to align
         * * at their peak points (usually P1). */
        bool PeaksAligned
        {
            get;
            set;
        }
        /// <summary>
        /// Attach and detach come in pairs; detach before attaching to a different graph.
        /// </summary>
        void AttachToGraph(IXYGraph p0);
        void DetachFromGraph();
    }
}
