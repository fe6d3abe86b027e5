/*
 * Shows the export-size dialog with one fixed minimum size, whatever range is chosen.
 */
using System.Drawing;

namespace ECUFlasher.Logger
{
    public static class ExportSizeDialogExtensions
    {
        public static void ShowWithMinSize(this IExportSizeDialog dialog, SizeF size, SizeF minSize)
        {
            dialog.Show(size, (range, count) => minSize);
        }
    }
}
