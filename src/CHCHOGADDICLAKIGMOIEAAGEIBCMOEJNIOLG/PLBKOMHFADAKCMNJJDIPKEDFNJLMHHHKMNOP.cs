namespace CHCHOGADDICLAKIGMOIEAAGEIBCMOEJNIOLG
{
    /// <summary>
    /// A per-log object the shared configurer hands out through a Func of the log, made by
    /// <see cref="DCPKLKCPNFMHMMEBEFNDLLCMIDDACDKJBAOB"/>; nothing in the program names its members.
    /// </summary>
    public interface PLBKOMHFADAKCMNJJDIPKEDFNJLMHHHKMNOP
    {
    }
}
