namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// File > Exit as the main form registers it: <see cref="ExitCommand"/>.
    /// </summary>
    public class NJIEPAHMAKOIKMLKBJNMINFKMPAIPDNCMGGK : ExitCommand
    {
    }
}
