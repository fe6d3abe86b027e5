using System.Windows.Forms;
using Fennoro.Mvp.Command;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// The command registry as its users see it: commands are registered under a command name
    /// (several may share one) with an optional shortcut key, and the menus follow it.
    /// </summary>
    public interface IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG
    {
        void Register(CommandName name, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command, Keys key);

        void Replace(CommandName name, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command);

        void Unregister(JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command);

        void Unregister(CommandName name);
    }
}
