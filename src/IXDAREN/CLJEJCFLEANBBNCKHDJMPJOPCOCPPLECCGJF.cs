namespace IXDAREN
{
    /// <summary>
    /// A shared service the configurer registers as a single instance (OBMOFFO…); no member of it
    /// is called anywhere in the program, so none is declared.
    /// </summary>
    public interface CLJEJCFLEANBBNCKHDJMPJOPCOCPPLECCGJF
    {
    }
}
