/*
 * Declares an overlay that attaches to a single response graph and detaches again.
 */
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface IResponseGraphOverlay
    {
        void Attach(LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ p0);
        void Detach();
    }
}
