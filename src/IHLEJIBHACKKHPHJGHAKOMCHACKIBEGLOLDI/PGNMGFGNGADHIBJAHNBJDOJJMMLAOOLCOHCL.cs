using System.Collections.Generic;
using Fennoro.Apps.DisplayLog.Log;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The graph types of the SWL plot, each with its column information.
    /// </summary>
    public interface PGNMGFGNGADHIBJAHNBJDOJJMMLAOOLCOHCL
    {
        IDictionary<SwlGraphType, NGNCCFCNCDKGOGHJGPFMJIPICJJNLHFAACEC> GraphTypes { get; }
    }
}
