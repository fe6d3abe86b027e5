using Fennoro.Log.Graph;

namespace GARRARIX
{
    using System.Collections.Generic;
    using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;

    /// <summary>
    /// Print view for several logs drawn on one graph with shared options.
    /// </summary>
    public interface IMultiLogPrintView : KJFEMDHOLEKMCMKLDHGMPNJKABGEPFEMFGME
    {
        MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK Graph { get; set; }
        IList<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> Logs { get; set; }
        MELTALIO.GHCAHCMOIHFMNMAAMAMPPFAHGCHKEJLHFKFH GraphOptions { get; set; }
    }
}
