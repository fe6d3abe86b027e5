namespace Fennoro.Apps.DisplayLog.Commands
{
    /// <summary>
    /// File > Export Graph of the MIP response window for the multi-log graph: the main window's
    /// export command (an image of the graph), enabled only while the multi-log view is active
    /// and shows its graph.
    /// </summary>
    public class ExportMultiLogGraphCommand : EVDENIA.FNHFHOOCBPGEMLFBADIIOIEAJEEHCIPOMJMH<IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK>
    {
        public ExportMultiLogGraphCommand(EVDENIA.EMMHDDFLMKAOPIELKNGNEMCDEKNMNBKIEIFN dialog)
            : base(dialog)
        {
        }

        /// <summary>
        /// Captioned with the multi-log view's name.
        /// </summary>
        public override string Caption
        {
            get { return StringTable.Lookup(28724); }
        }

        /// <summary>
        /// Takes the window's active presenter when it is the multi-log view, otherwise nothing.
        /// </summary>
        public void UpdatePresenter(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            ActivePresenter = presenter as GARRARIX.IMultiLogPresenter;
            // As for the pre/post exports: a graph hidden with its view may not report it.
            OnCanExecuteChanged();
        }
    }
}
