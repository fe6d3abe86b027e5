namespace CHCHOGADDICLAKIGMOIEAAGEIBCMOEJNIOLG
{
    /// <summary>
    /// The implementation the shared configurer registers for <see cref="AENJNMDFGFFBJPLFEIJIPHHBBLNKFBCLPBPL"/>.
    /// </summary>
    public class MIFKBMPJDILMNKOOODBNMKBABHBGOIMHBMMD : AENJNMDFGFFBJPLFEIJIPHHBBLNKFBCLPBPL
    {
    }
}
