/*
 * Puts the save-file dialog behind an interface, so callers can take a substitute for it. The
 * adapter forwards every member to one Windows Forms SaveFileDialog. Title, filter, filter index
 * and initial directory therefore carry over between Show calls until Reset. A FileOk handler can
 * set Cancel to refuse the chosen name and keep the dialog open.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ECUFlasher.Dialogs
{
    /// <summary>
    /// A save-file dialog behind an interface; Show is true when the user accepts a name.
    /// </summary>
    public interface ISaveFileDialog
    {
        event CancelEventHandler FileOk;
        string FileName { get; }
        string Title { get; set; }
        void Reset();
        void SetFilter(string filter);
        void SetFilterIndex(int index);
        int GetFilterIndex();
        void SetInitialDirectory(string directory);
        bool Show();
    }

    /// <summary>
    /// ISaveFileDialog over the Windows Forms SaveFileDialog.
    /// </summary>
    public class SaveFileDialogAdapter : ISaveFileDialog
    {
        /// <summary>
        /// One dialog for the adapter's lifetime, so settings and the last file name persist
        /// between calls.
        /// </summary>
        private readonly SaveFileDialog dialog = new SaveFileDialog();

        public event CancelEventHandler FileOk
        {
            // Subscribers attach to the inner dialog, so they see its own sender and arguments.
            add { dialog.FileOk += value; }
            remove { dialog.FileOk -= value; }
        }

        public string FileName => dialog.FileName;

        public string Title
        {
            get { return dialog.Title; }
            set { dialog.Title = value; }
        }

        public void Reset() => dialog.Reset();
        /// <summary>
        /// The filter string uses the SaveFileDialog format of description and pattern pairs
        /// separated by "|".
        /// </summary>
        public void SetFilter(string filter) => dialog.Filter = filter;
        /// <summary>
        /// FilterIndex counts from 1, as in SaveFileDialog.
        /// </summary>
        public void SetFilterIndex(int index) => dialog.FilterIndex = index;
        public int GetFilterIndex() => dialog.FilterIndex;
        public void SetInitialDirectory(string directory) => dialog.InitialDirectory = directory;
        /// <summary>
        /// Any result other than OK, such as Cancel or closing the window, gives false.
        /// </summary>
        public bool Show() => dialog.ShowDialog() == DialogResult.OK;
    }
}
