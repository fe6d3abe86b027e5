using System.Windows.Forms;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;

namespace Commanding
{
    // The command framework under the readable names some views and commands use; each is the
    // CKNFN… type of the same shape.

    /// <summary>
    /// A command shown in a view (button, menu item): <see cref="JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO"/>.
    /// </summary>
    public interface ViewCommand : JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO
    {
    }

    /// <summary>
    /// An entry of a context menu (a command or a group): <see cref="MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA"/>.
    /// </summary>
    public interface ContextMenuEntry : MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA
    {
    }

    /// <summary>
    /// Base of view commands: <see cref="MenuCommandBase"/>.
    /// </summary>
    public abstract class CommandBase : MenuCommandBase, ViewCommand, ContextMenuEntry
    {
    }

    /// <summary>
    /// Binds commands to controls and tool strip items: <see cref="CommandManager"/>.
    /// </summary>
    public class CommandBinder : ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA
    {
    }

    public static class CommandBinderExtensions
    {
        /// <summary>
        /// Binds the item to the command and returns the item.
        /// </summary>
        public static T BindItem<T>(T item, CommandBinder binder, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command) where T : ToolStripItem
        {
            binder.Bind(item, command);
            return item;
        }
    }
}
