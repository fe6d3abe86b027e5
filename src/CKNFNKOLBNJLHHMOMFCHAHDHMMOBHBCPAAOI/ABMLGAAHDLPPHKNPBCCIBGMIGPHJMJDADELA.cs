/*
 * Subclass of CommandManager that only renames base members. Each method passes its arguments
 * straight to Bind, Unbind, SetShortcut, GetShortcut or ProcessCmdKey and returns that result,
 * adding no state or checks.
 */
using System.Windows.Forms;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// <see cref="CommandManager"/> under the names its callers use.
    /// </summary>
    public class ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA : CommandManager
    {
        /// <summary>
        /// The two overloads share one name, and the compile-time type of the argument, Control or
        /// ToolStripItem, picks which Bind runs.
        /// </summary>
        public void HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(Control control, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command)
        {
            Bind(control, command);
        }

        public void HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(ToolStripItem item, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command)
        {
            Bind(item, command);
        }

        public void IGHENCDCDHGCFKIGMOIGPKNJMAAEFPFDIDMA(ToolStripItem item)
        {
            Unbind(item);
        }

        // The names the menu registrar (CommandMenus.MenuCommandRegistrar) uses.

        public void SetKeys(JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command, Keys keys)
        {
            SetShortcut(command, keys);
        }

        public Keys GetKeys(JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command)
        {
            return GetShortcut(command);
        }

        /// <summary>
        /// The message is passed by reference, so any change the base makes to it reaches the
        /// caller.
        /// </summary>
        public bool ProcessCommandKey(ref Message msg, Keys keys)
        {
            return ProcessCmdKey(ref msg, keys);
        }
    }
}
