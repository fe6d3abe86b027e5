namespace IXDAREN
{
    /// <summary>
    /// A presenter selector seen without its presenter type.
    /// </summary>
    public interface KHCHAMKOEONHHLDCKMEPBBPGJMGLLCKMJPEO
    {
        PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM ActivePresenter { get; }
    }
}
