/*
 * Dialog shown for a CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK graph, a
 * DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC log and a PrintType.
 */
using Fennoro.Apps.DisplayLog;
using Fennoro.Log.Graph;

namespace GARRARIX
{
    public interface ILogPrintDialog
    {
        void Show(MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK graph, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC log, PrintType printType);
    }
}
