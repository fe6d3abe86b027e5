using DRARENEX;
using Fennoro.Apps.DisplayLog.Log;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface ISwlGraphTypeInfo :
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
