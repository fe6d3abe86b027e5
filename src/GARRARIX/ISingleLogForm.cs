using Fennoro.Apps.DisplayLog;

namespace GARRARIX
{
    public interface ISingleLogForm
    {
        void Show();

        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH SingleLog
        {
            get; set;
        }
    }
}
