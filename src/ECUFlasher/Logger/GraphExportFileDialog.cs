/*
 * Asks the user, through a wrapped save dialog, for an image file name to export a graph to. Each
 * call re-applies the title, filters and starting folder. On success it stores the chosen folder
 * in the app settings and remembers the filter index for the next call. A name ending in .bmp is
 * refused when the user confirms.
 */
using System;
using System.ComponentModel;
using Fennoro.Apps.DisplayLog;
using System.IO;
using System.Windows.Forms;
using ECUFlasher.Dialogs;

namespace ECUFlasher.Logger
{
    public class GraphExportFileDialog : IGraphExportFileDialog
    {
        private readonly ISaveFileDialog _saveFileDialog;
        private readonly IDLAppSettings _appSettings;

        /// <summary>
        /// Holds the filter choice between calls; it starts at 3 and is replaced by the dialog's
        /// index after each accepted save.
        /// </summary>
        private int _filterIndex;

        public GraphExportFileDialog
            (ISaveFileDialog saveFileDialog,
             IDLAppSettings appSettings)
        {
            _filterIndex = 3;

            if (saveFileDialog == null || appSettings == null)
            {
                throw new ArgumentNullException();
            }

            _saveFileDialog = saveFileDialog;
            _saveFileDialog.FileOk += OnFileOk;
            _appSettings = appSettings;
        }

        private void OnFileOk(object sender, CancelEventArgs e) {
            // Setting Cancel refuses the name so the user must choose another; the message points
            // to PNG when transparency is needed.
            if (_saveFileDialog.FileName.EndsWith(".bmp")) {
                MessageBox.Show("Bitmaps don't support alpha channels, and therefore only full-color graphs can be exported. Please save with a .png extension if you need background transparency.", "Unsupported", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }

        public string GetExportFileName()
        {
            _saveFileDialog.Reset();
            _saveFileDialog.SetFilterIndex(
                    _filterIndex);
            _saveFileDialog.Title = "Export graph";
            _saveFileDialog.SetFilter("PNG image (*.png)|*.png|Bitmap image (*.bmp)|*.bmp");
            _saveFileDialog.SetInitialDirectory(
                    _appSettings.WorkingDirectory);
            if (!_saveFileDialog.Show()) {
                // Null tells the caller the user cancelled, and the settings and filter index stay
                // unchanged.
                return null;
            }

            _appSettings.WorkingDirectory =
                    Path.GetDirectoryName(_saveFileDialog.FileName);
            _filterIndex =
                    _saveFileDialog.GetFilterIndex();
            return _saveFileDialog.FileName;
        }
    }
}
