using System.Collections.Generic;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// Asks the user for log files (open, add, import CPT, image) and reads logs from paths.
    /// Each method returns null when the user cancels.
    /// </summary>
    public interface ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO
    {
        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH ShowOpenSingle();

        IEnumerable<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> ShowAddLogs();

        IEnumerable<string> ShowGetLogPaths();

        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH ShowImportCpt();

        string ShowOpenImage();

        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH GetLogFromPath(string path);
    }
}
