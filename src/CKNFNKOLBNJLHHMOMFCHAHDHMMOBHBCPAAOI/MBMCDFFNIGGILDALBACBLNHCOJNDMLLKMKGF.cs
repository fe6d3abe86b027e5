namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// The command wrapper the container hands out for LMEGHC…: the command adapter of
    /// LogGraph.Commands, which shows an inner command under its own caption.
    /// </summary>
    public class MBMCDFFNIGGILDALBACBLNHCOJNDMLLKMKGF : LogGraph.Commands.CommandAdapter
    {
    }
}
