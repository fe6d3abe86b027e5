namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// The obfuscated name of <see cref="CommandBase"/>, the base of plain commands.
    /// </summary>
    public abstract class CFEHOHLDNBGDEMJEHAEHHGMLCLKLLJOCOGGI : CommandBase
    {
    }
}
