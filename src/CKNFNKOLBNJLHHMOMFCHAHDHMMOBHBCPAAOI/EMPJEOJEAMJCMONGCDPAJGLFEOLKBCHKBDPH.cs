namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// A menu entry for one window of the program (DesktopCommands' ContextMenuStrip): set up with
    /// the window and a caption; running it brings the window to the front.
    /// </summary>
    public interface EMPJEOJEAMJCMONGCDPAJGLFEOLKBCHKBDPH : JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO
    {
        EMPJEOJEAMJCMONGCDPAJGLFEOLKBCHKBDPH Initialize(IXDAREN.EGPAEACIJKOCJODCKNPPJLFADGFDOOFPJOLH window);

        void SetCaption(string caption);
    }
}
