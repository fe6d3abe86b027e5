namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// The command group the container hands out for EAEBBCLE… (IXDAREN/UnityConfiguration).
    /// </summary>
    public class KGIKIGCFCJNABKBHCCALNMEILPDJNPJKNHJG : CommandGroup
    {
    }
}
