using DRARENEX;
using System;
using System.Drawing;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// A log that supplies one static water level point, with events for when the point is set,
    /// changed or cleared.
    /// </summary>
    public interface ISwlPointSource :
        KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
    {
        float Depth
        {
            get;
        }
        int SwlPointIndex
        {
            get;
            set;
        }
        event EventHandler SwlPointCleared;
        event EventHandler SwlPointSet;
        event EventHandler SwlPointChanged;
        /// <summary>
        /// SetSwlPoint stores a point at a value and ClearSwlPoint removes it; each raises its own
        /// event.
        /// </summary>
        void SetSwlPoint(float p0);
        void ClearSwlPoint();
        /// <summary>
        /// The point's position on screen in pixels, kept separately from its data Value.
        /// </summary>
        Point SwlPointLocation
        {
            get;
            set;
        }
        float Value
        {
            get;
            set;
        }

    }
}
