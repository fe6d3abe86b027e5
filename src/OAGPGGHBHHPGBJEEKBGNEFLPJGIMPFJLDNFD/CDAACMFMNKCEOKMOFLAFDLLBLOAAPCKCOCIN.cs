using System;
using System.ComponentModel;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// Prints the active presenter's graph: print, print all (batch of log files), print with
    /// printer choice and preview, page setup. PrintAllowed follows the presenter.
    /// </summary>
    public interface CDAACMFMNKCEOKMOFLAFDLLBLOAAPCKCOCIN
    {
        GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO PrintView { get; set; }

        event EventHandler PrintViewChanged;

        EVDENIA.DNFEDCMKJNICCLEHDONGDJBEPBGCGJNJBJCI GenericDisplayLog { get; set; }

        void PrintToDefaultPrinter();

        void PrintAllToDefaultPrinter();

        void PrintToPrinterSelect();

        void DoPageSettings();

        bool PrintAllowed { get; }

        event EventHandler PrintAllowedChanged;

        event CancelEventHandler PrePrint;
    }
}
