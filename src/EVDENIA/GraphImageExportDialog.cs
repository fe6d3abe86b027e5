/*
 * Exports a presenter's graph as an image file. Show asks the user for a path and passes it to
 * Save. Save draws the graph onto a white bitmap and writes it in the format that FormatOf picks
 * from the extension. Save is static, so code can call it with a known path and no dialog.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace EVDENIA
{
    /// <summary>
    /// The export-graph dialog: asks for a file and draws the presenter's graph into it at the
    /// size the graph has on screen, in the image format the file extension names (PNG, JPEG,
    /// BMP, GIF, TIFF; PNG for any other).
    /// </summary>
    public class GraphImageExportDialog : EMMHDDFLMKAOPIELKNGNEMCDEKNMNBKIEIFN
    {
        public void Show(IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK presenter)
        {
            if (presenter == null)
            {
                throw new ArgumentNullException();
            }
            // The filter offers the same five extensions that FormatOf recognises. AddExtension
            // adds an extension when the typed name has none.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "PNG (*.png)|*.png|JPEG (*.jpg)|*.jpg|Bitmap (*.bmp)|*.bmp|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif", DefaultExt = "png", AddExtension = true })
            {
                // On cancel the method returns before Save, so no file is written.
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                Save(presenter, dialog.FileName);
            }
        }

        public static void Save(IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK presenter, string fileName)
        {
            // The graph must be drawable through this type. Otherwise nothing is written and
            // InvalidOperationException is thrown.
            MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK surface = presenter.Graph as MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK;
            if (surface == null)
            {
                throw new InvalidOperationException();
            }
            Control control = presenter.Graph as Control;
            // The size comes from the graph when it is a control with positive width and height,
            // and otherwise from the view. For example, a graph control 0 wide and 300 high falls
            // back to the view's size.
            Size size = control != null && control.Width > 0 && control.Height > 0 ? control.Size : presenter.View.Size;
            // Math.Max keeps each side at least 1, since Bitmap rejects a zero or negative width
            // or height.
            using (Bitmap bitmap = new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height)))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    // Clearing first makes any area the surface leaves undrawn white rather than
                    // transparent.
                    graphics.Clear(Color.White);
                    surface.Draw(graphics, new RectangleF(0, 0, bitmap.Width, bitmap.Height), false);
                }
                bitmap.Save(fileName, FormatOf(fileName));
            }
        }

        private static ImageFormat FormatOf(string fileName)
        {
            // The extension is lower-cased, so ".JPG" and ".Tif" map like their lower-case forms.
            // A name with no extension, or an extension not listed, falls to the default branch.
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    return ImageFormat.Jpeg;
                case ".bmp":
                    return ImageFormat.Bmp;
                case ".gif":
                    return ImageFormat.Gif;
                case ".tif":
                case ".tiff":
                    return ImageFormat.Tiff;
                default:
                    return ImageFormat.Png;
            }
        }
    }
}
