using DRARENEX;
using Fennoro.Apps.DisplayLog.Log;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface NGNCCFCNCDKGOGHJGPFMJIPICJJNLHFAACEC :
        FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF
    {
        /// <summary>
        /// The graph type this information describes.
        /// </summary>
        SwlGraphType GraphType
        {
            get;
        }
    }
}
