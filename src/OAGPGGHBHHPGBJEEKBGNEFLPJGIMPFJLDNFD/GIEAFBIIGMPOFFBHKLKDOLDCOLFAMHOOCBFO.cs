using System;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// A graph presenter of the main window's presenter list: what kind of page it prints and
    /// whether it has something to print.
    /// </summary>
    public interface GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO : IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK
    {
        Fennoro.Apps.DisplayLog.PrintType PrintType { get; }

        bool PrintAllowed { get; }

        event EventHandler PrintAllowedChanged;
    }
}
