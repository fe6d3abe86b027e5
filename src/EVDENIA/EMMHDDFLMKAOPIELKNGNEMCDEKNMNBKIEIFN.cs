namespace EVDENIA
{
    /// <summary>
    /// File > Export graph: saves the graph of a presenter as an image file the user names.
    /// </summary>
    public interface EMMHDDFLMKAOPIELKNGNEMCDEKNMNBKIEIFN
    {
        void Show(IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK presenter);
    }
}
