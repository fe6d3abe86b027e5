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

        /// <summary>
        /// The graph type's title (the print document heads SWL pages with it).
        /// </summary>
        string Name { get; }
    }
}
