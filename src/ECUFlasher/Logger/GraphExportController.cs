/*
 * Prepares and opens the export-size dialog for a graph panel. It computes a rounded starting size
 * from the graph's minimum size measured at 96 DPI and builds a function that gives the minimum
 * size in inches for any chosen range. It also seeds the view with graph names and the current
 * viewport, and points the shared renderer at the panel only while the dialog is open.
 */
using System;
using System.Windows.Forms;
using Fennoro.Components.Graphing;
using System.Linq;
using System.Drawing;
using ECUFlasher.Controls;
using ECUFlasher.Graphing;

namespace ECUFlasher.Logger
{
    public class GraphExportController : IGraphExportController
    {
        private readonly IExportSizeDialog _sizeDialog;
        private readonly IGraphPanelRenderer _renderer;

        private const float ScreenDpi = 96;

        public GraphExportController(IExportSizeDialog sizeDialog, IGraphPanelRenderer renderer)
        {
            if (sizeDialog == null || renderer == null) {
                throw new ArgumentNullException();
            }

            _sizeDialog = sizeDialog;
            _renderer = renderer;

            // The exporter draws through this renderer, so the panel set in Show is the one that
            // gets exported.
            _sizeDialog.Exporter.Graph = _renderer;
        }

        public void Show(GraphPanel panel) {
            if (panel == null) {
                throw new ArgumentNullException();
            }

            IStackedLineGraph graph = panel.Graph as IStackedLineGraph;
            if (graph == null) {
                throw new InvalidOperationException();
            }

            SizeF minSize = new SizeF(0, 0);
            using (Bitmap bitmap = new Bitmap(1, 1))
            {
                bitmap.SetResolution(ScreenDpi, ScreenDpi);

                using (Graphics graphics = Graphics.FromImage(bitmap)) {
                    // Measured on a 1x1 bitmap at 96 DPI, so the later division by ScreenDpi turns
                    // the result into inches.
                    var tmp = ((MELTALIO.IGraphSurface)graph).GetMinSize(graphics);
                    tmp.Width = (float)Math.Ceiling(tmp.Width);
                    tmp.Height = (float)Math.Ceiling(tmp.Height);

                    // The longer side gets 10% headroom rounded up to 50 pixels, and the other
                    // side is 1.3 times that rounded to 50; e.g. 480 x 300 gives 550 x 700, about
                    // 5.73 x 7.29 inches.
                    if (tmp.Width > tmp.Height) {
                        minSize.Width = ((float)Math.Ceiling(1.1 * tmp.Width / 50) * 50);
                        minSize.Height = (float)Math.Round(1.3 * minSize.Width / 50) * 50;
                    } else {
                        minSize.Height = (float)Math.Ceiling(1.1 * tmp.Height / 50) * 50;
                        minSize.Width = (float)Math.Round(1.3 * minSize.Height / 50) * 50;
                    }

                    minSize.Width /= ScreenDpi;
                    minSize.Height /= ScreenDpi;
                }

                // The lambda uses the bitmap, so the dialog has to be shown before the using block
                // disposes it.
                Func<int, int, SizeF> minSizeFunc = (start, count) => {
                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bitmap)) {
                        SizeF size = graph.GetMinSize(g, start, count);
                        size.Width /= ScreenDpi;
                        size.Height /= ScreenDpi;

                        return size;
                    }
                };

                _renderer.SetGraphPanel(panel);
                _sizeDialog.View.GraphNames = graph.Cast<MELTALIO.IXYGraph>().
                        Select(g => g.Text);
                _sizeDialog.View.MaxGraphRangeCount = 6;
                _sizeDialog.View.GraphRangeStart = graph.ViewportStart;
                // A viewport length of 0 is treated as the rest of the graphs from the start, e.g.
                // 5 graphs starting at 2 gives a count of 3.
                _sizeDialog.View.GraphRangeCount = (graph.ViewportLength == 0) ? (graph.Count - graph.ViewportStart) : graph.ViewportLength;
                _sizeDialog.Show(minSize, minSizeFunc);
                // Detaches the panel once the dialog returns, whether or not an image was saved.
                _renderer.SetGraphPanel(null);
            }
        }
    }
}
