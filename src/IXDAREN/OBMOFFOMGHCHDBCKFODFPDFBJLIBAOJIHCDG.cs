namespace IXDAREN
{
    /// <summary>
    /// The single instance the configurer registers for CLJEJCF….
    /// </summary>
    public class OBMOFFOMGHCHDBCKFODFPDFBJLIBAOJIHCDG : CLJEJCFLEANBBNCKHDJMPJOPCOCPPLECCGJF
    {
    }
}
