namespace CHCHOGADDICLAKIGMOIEAAGEIBCMOEJNIOLG
{
    /// <summary>
    /// An application service the shared configurer registers; nothing in the program names its
    /// members.
    /// </summary>
    public interface AENJNMDFGFFBJPLFEIJIPHHBBLNKFBCLPBPL
    {
    }
}
