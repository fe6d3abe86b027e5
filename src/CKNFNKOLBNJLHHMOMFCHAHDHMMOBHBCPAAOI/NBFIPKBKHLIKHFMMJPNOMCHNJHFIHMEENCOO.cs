namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// The obfuscated name of <see cref="PresenterCommand{T}"/>, the base of commands that act on
    /// the active presenter.
    /// </summary>
    public abstract class NBFIPKBKHLIKHFMMJPNOMCHNJHFIHMEENCOO<T> : PresenterCommand<T>
        where T : class
    {
    }
}
