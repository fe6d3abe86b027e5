namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// An executable command: the obfuscated name of <see cref="IAppCommand"/>.
    /// </summary>
    public interface PCOJDCHNADFPLPIEHCMLLCKNGEODJKFNLCGH : IAppCommand
    {
    }
}
