using System.Windows.Forms;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// <see cref="CommandManager"/> under the names its callers use.
    /// </summary>
    public class ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA : CommandManager
    {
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
    }
}
