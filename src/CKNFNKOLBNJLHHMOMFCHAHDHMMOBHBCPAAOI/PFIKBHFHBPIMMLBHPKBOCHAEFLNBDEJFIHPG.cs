namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// Registers a command with no shortcut key (<see cref="PresenterCommandsExtensions.Register"/>).
    /// </summary>
    public static class PFIKBHFHBPIMMLBHPKBOCHAEFLNBDEJFIHPG
    {
        public static void HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(this IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG commands, Fennoro.Mvp.Command.CommandName name, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command)
        {
            PresenterCommandsExtensions.Register(commands, name, command);
        }
    }
}
