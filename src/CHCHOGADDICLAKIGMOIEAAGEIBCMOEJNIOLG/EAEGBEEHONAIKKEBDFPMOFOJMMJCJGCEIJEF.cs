namespace CHCHOGADDICLAKIGMOIEAAGEIBCMOEJNIOLG
{
    /// <summary>
    /// The implementation the shared configurer registers for <see cref="AJGJNIEBCJGPFNCJBDAHABMDBOFNAJHCBGMA"/>.
    /// </summary>
    public class EAEGBEEHONAIKKEBDFPMOFOJMMJCJGCEIJEF : AJGJNIEBCJGPFNCJBDAHABMDBOFNAJHCBGMA
    {
    }
}
