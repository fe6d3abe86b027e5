/*
 * Declares a single parameterless Initialize step, separate from construction.
 */
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface GOGNFFKCFFJBFFBANGCBNMOOAIOPCNKIANMB
    {
        void Initialize();
    }
}
