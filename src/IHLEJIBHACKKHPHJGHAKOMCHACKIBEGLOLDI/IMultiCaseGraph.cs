using MELTALIO;
using DRARENEX;
using System;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    // abstracted version of 'MultiCaseGraph' in HLogGraph
    public interface JOCGJBNBIBOEINFHDCNIJLOPPNJPOLINEIOM :
        NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK,
        IDisposable
    {
        // HLogGraph.Graph.  Had to make this accessible.
        IXYGraph Graph
        {
            get;
        }
        /* attach/detach from a graph
        * * specifically to attach predicted
        * * log traces to an actual trace. */
        void AttachToGraph(IXYGraph p0);
        void DetachFromGraph();
        KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD ValueType
        {
            get;
            set;
        }
        /// <summary>
        /// The depth index chosen within the graph's depth rows.
        /// </summary>
        int DepthInd
        {
            get;
            set;
        }
    }
}
