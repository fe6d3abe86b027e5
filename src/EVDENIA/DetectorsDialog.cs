using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EVDENIA
{
    /// <summary>
    /// Edits the four MIP detector names of one or several MIP logs: the dialog starts from the
    /// first log's names and, on OK, writes the names to every log.
    /// </summary>
    public static class DetectorsDialog
    {
        public static void Show(IEnumerable<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> logs)
        {
            List<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KOAAFBDDNFAEFFNLFIHIAHOEDLKCHLFLGHIP> mipLogs = logs.OfType<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KOAAFBDDNFAEFFNLFIHIAHOEDLKCHLFLGHIP>().ToList();
            if (mipLogs.Count == 0)
            {
                return;
            }
            using (GARRARIX.DetectorsDialog dialog = new GARRARIX.DetectorsDialog(mipLogs[0]))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                foreach (IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KOAAFBDDNFAEFFNLFIHIAHOEDLKCHLFLGHIP log in mipLogs)
                {
                    dialog.SaveTo(log);
                }
            }
        }
    }
}
