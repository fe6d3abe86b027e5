/*
 * Declares the hydrostatic data of a dissipation log set: a link back to that set, the full
 * pressure node list, a separate list of user nodes, a change event for the nodes, and a surface
 * pressure value.
 */
using System;
using System.Collections.Generic;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF
    {
        FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH ParentLog
        {
            get;
        }
        IList<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB> PressureNodes
        {
            get;
        }
        IList<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB> GetUserPressureNodes();
        event EventHandler PressureNodesChanged;
        float GetSurfacePressure();
    }
}
