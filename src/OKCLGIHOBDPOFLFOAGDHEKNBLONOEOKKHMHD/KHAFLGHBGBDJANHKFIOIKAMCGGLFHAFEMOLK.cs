/*
 * Wraps one Windows Forms open-file dialog that lives as long as this object. Filter, title,
 * folder and selection mode therefore carry over from one Show to the next, until Reset returns
 * the dialog to its defaults.
 */
using System.Windows.Forms;

namespace OKCLGIHOBDPOFLFOAGDHEKNBLONOEOKKHMHD
{
    /// <summary>
    /// The open-file dialog of Windows Forms behind MFIODCF…; one dialog is kept and reused.
    /// </summary>
    public class KHAFLGHBGBDJANHKFIOIKAMCGGLFHAFEMOLK : MFIODCFOIBANNMJDAFBCCPCFEGJGMABKLKEE
    {
        private readonly OpenFileDialog dialog = new OpenFileDialog();

        public string Filter { get { return dialog.Filter; } set { dialog.Filter = value; } }
        public int FilterIndex { get { return dialog.FilterIndex; } set { dialog.FilterIndex = value; } }
        public string Title { get { return dialog.Title; } set { dialog.Title = value; } }
        public bool Multiselect { get { return dialog.Multiselect; } set { dialog.Multiselect = value; } }
        public string InitialDirectory { get { return dialog.InitialDirectory; } set { dialog.InitialDirectory = value; } }
        public string FileName { get { return dialog.FileName; } }
        public string[] FileNames { get { return dialog.FileNames; } }

        public void Reset()
        {
            dialog.Reset();
        }

        /// <summary>
        /// Blocks until the dialog closes; only OK gives true, while Cancel or closing the window
        /// gives false.
        /// </summary>
        public bool Show()
        {
            return dialog.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Same effect as setting the Multiselect property.
        /// </summary>
        public void ADAJBHCLEHCDEGONHPOACABNIMNKPJDBANIB(bool multiselect)
        {
            dialog.Multiselect = multiselect;
        }

        /// <summary>
        /// Gives the same array as FileNames: the names from the last accepted selection.
        /// </summary>
        public string[] BKMGNHBADNPJMCDEKGAEHNEFIPGKGFNEAHIH()
        {
            return dialog.FileNames;
        }
    }
}
