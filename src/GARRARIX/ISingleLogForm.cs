/*
 * Form that can be shown and holds one replaceable FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH log.
 */
using Fennoro.Apps.DisplayLog;

namespace GARRARIX
{
    public interface GKDEGHEGAANNFLJCFKEOKFODINAODMNMFKEC
    {
        void Show();

        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH SingleLog
        {
            get; set;
        }
    }
}
