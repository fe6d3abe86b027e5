/*
 * Adds a Register overload that registers a named command without a keyboard shortcut by passing
 * Keys.None.
 */
namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    public static class PresenterCommandsExtensions
    {
        public static void Register(
            this IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG
                commands,
            Fennoro.Mvp.Command.CommandName name, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command)
        {
            commands.Register(name, command, System.Windows.Forms.Keys.None);
        }
    }
}
