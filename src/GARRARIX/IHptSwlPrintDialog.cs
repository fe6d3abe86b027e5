/*
 * Dialog shown for a CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK graph together with an
 * NFMMKEEABNMBDGEKINJNJLJFIDNEIPIKNCIP doc argument.
 */
namespace GARRARIX
{
    using Fennoro.Log.Graph;

    public interface FIJEKPKEECEOOFFOABHKEGONHKFIFMHJJBJD
    {
        void Show(MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK graph, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NFMMKEEABNMBDGEKINJNJLJFIDNEIPIKNCIP doc);
    }
}
