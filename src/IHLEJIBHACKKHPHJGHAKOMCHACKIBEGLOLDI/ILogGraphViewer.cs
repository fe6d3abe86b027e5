/*
 * Declares a viewer that holds a log collection and attaches to or detaches from a
 * CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK graph, which it exposes through Graph.
 */
using MELTALIO;
using DRARENEX;
using System;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO : IDisposable
    {
        GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> Logs
        {
            get;
        }
        CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK Graph
        {
            get;
        }
        void AttachToGraph(CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK p0);
        void DetachFromGraph();
    }
}
