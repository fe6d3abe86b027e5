/*
 * Runs the export-size prompt for a graph and, if the user accepts and picks a file, passes the
 * chosen range and size to the exporter. Show converts sizes between inches and centimetres for
 * display and keeps the view's minimum size in step with the selected graph range while the view
 * is open. It then asks the file dialog for a name and converts the final size back to inches
 * before exporting. Export failures are reported in a message box instead of being thrown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ECUFlasher.Logger
{
    public class ExportSizeDialog : IExportSizeDialog
    {
        private readonly IExportSizeView _view;
        private readonly IGraphExporter _exporter;
        private readonly IGraphExportFileDialog _fileDialog;
        private readonly Fennoro.Log.Data.Providers.Masked.IMaskedDataProvider _dataProvider;

        public ExportSizeDialog(IExportSizeView view, IGraphExportFileDialog fileDialog,
                                IGraphExporter exporter,
                                Fennoro.Log.Data.Providers.Masked.IMaskedDataProvider dataProvider)
        {
            if (view == null || fileDialog == null || exporter == null || dataProvider == null)
            {
                throw new ArgumentNullException();
            }

            _view = view;
            _fileDialog = fileDialog;
            _exporter = exporter;
            _dataProvider = dataProvider;

            _view.UseExporterAndUnits(_exporter, _dataProvider);
        }

        public IGraphExporter Exporter
        {
            get { return _exporter; }
        }

        public IExportSizeView View
        {
            get { return _view; }
        }

        /// <summary>
        /// Both size and the values returned by minSizeFunc are in inches; minSizeFunc takes a
        /// range start and count and returns the smallest allowed size for that range.
        /// </summary>
        public void Show(SizeF size, Func<int, int, SizeF> minSizeFunc)
        {
            if (Exporter == null) {
                throw new InvalidOperationException();
            }

            Func<int, int, SizeF> finalMinSizeFunc;
            if (_dataProvider.DefaultUnitType == Fennoro.Log.Data.UnitSystem.English) {
                View.SizeUnits = "inches";
                finalMinSizeFunc = minSizeFunc;
            } else {
                View.SizeUnits = "cm";
                // Wraps the inch-based function so the view works in centimetres, e.g. a 2 x 3
                // inch minimum shows as 5.08 x 7.62.
                finalMinSizeFunc = (range, count) => {
                    SizeF minSize = minSizeFunc(range, count);
                    return new SizeF(minSize.Width * 2.54f, minSize.Height * 2.54f);
                };

                size.Width *= 2.54f;
                size.Height *= 2.54f;
            }

            View.MinExportSize = finalMinSizeFunc(View.GraphRangeStart, View.GraphRangeCount);

            // Recomputes the minimum whenever the user changes the range; it is detached after the
            // view closes so a reused view does not keep calling this call's function.
            EventHandler rangeChangedHandler = (o, e) => View.MinExportSize = finalMinSizeFunc(View.GraphRangeStart, View.GraphRangeCount);
            View.GraphRangeChanged += rangeChangedHandler;

            // Rounds up to the next hundredth, e.g. 14.551 becomes 14.56, so the shown size never
            // falls below the computed one.
            size.Width = (float)Math.Ceiling(size.Width / 0.01D) * 0.01f;
            size.Height = (float)Math.Ceiling(size.Height / 0.01D) * 0.01f;

            View.ExportSize = size;

            bool accepted = View.Show();
            View.GraphRangeChanged -= rangeChangedHandler;

            if (!accepted) {
                return;
            }

            string fileName = _fileDialog.GetExportFileName();
            if (fileName == null) {
                return;
            }

            SizeF exportSize = View.ExportSize;
            // The exporter works in inches, so a size entered in centimetres is divided back by
            // 2.54.
            if (_dataProvider.DefaultUnitType == Fennoro.Log.Data.UnitSystem.Metric)
            {
                exportSize.Width /= 2.54f;
                exportSize.Height /= 2.54f;
            }

            try {
                Exporter.Export(fileName, new GraphExportOptions {
                    RangeCount = View.GraphRangeCount,
                    RangeStart = View.GraphRangeStart,
                    Size = exportSize
                }, View.GraphFontSize);
            } catch (Exception ex) {
                MessageBox.Show(string.Format("Unable to save image to {0}:\r\n\r\n{1}", fileName, ex.Message), "Failed to save", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
