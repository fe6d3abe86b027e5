/*
 * Holds a dialog's outcome, entered text and a checked flag.
 */
using System.Windows.Forms;

namespace Fennoro.Apps.DisplayLog.CustomDataSetMaker {
    public class InputDialogResult {
        public DialogResult Result;
        public string Text;
        public bool IsChecked;
    }
}
