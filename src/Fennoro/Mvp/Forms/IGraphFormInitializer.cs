namespace Fennoro.Mvp.Forms
{
    /// <summary>
    /// Gives a graph window its printing: File > Print, Print All, Print Preview and Page Setup on
    /// the window's commands, printing the window's active presenter.
    /// </summary>
    public interface IGraphFormInitializer
    {
        void Initialize(IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO> graphSelector, CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG commandManager);

        /// <summary>
        /// The print controller of the window, whose PrePrint lets the window cancel a print.
        /// </summary>
        OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.CDAACMFMNKCEOKMOFLAFDLLBLOAAPCKCOCIN GetPrintPresenter();
    }
}
