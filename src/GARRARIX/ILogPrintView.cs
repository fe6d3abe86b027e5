/*
 * View that holds a settable graph and log of the same types that ILogPrintDialog.Show takes. Its
 * PrintType is read and written through a pair of methods instead of a property.
 */
using Fennoro.Apps.DisplayLog;
using Fennoro.Log.Graph;

namespace GARRARIX
{
    using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;

    public interface ILogPrintView : KJFEMDHOLEKMCMKLDHGMPNJKABGEPFEMFGME
    {
        MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK Graph { get; set; }
        
        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC Log { get; set; }

        PrintType AOGNAEKDOEADBKAFKABMMAFGEOHIAECDKMBI();
        void NPNBCBEKNHHBPFHNPIDALKOEIOEHFHLLPDIE(PrintType value);
    }
}
