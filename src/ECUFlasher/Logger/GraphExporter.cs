/*
 * Renders the assigned graph renderer into a 300 DPI bitmap and saves it under the given file
 * name. A .png name gets a 32-bit ARGB bitmap on a transparent background, and any other name gets
 * 24-bit RGB on white.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace ECUFlasher.Logger
{
    public class GraphExporter : IGraphExporter
    {
        private const float ExportDpi = 300f;

        private IGraphRenderer _graph;

        public IGraphRenderer Graph
        {
            get { return _graph; }
            set { _graph = value; }
        }

        public void Export(string fileName, GraphExportOptions options) {
            Export(fileName, options, 12f);
        }

        /// <summary>
        /// options.Size is in inches, and the pixel size is inches times 300 rounded up, e.g. 4 x 3
        /// inches gives 1200 x 900 pixels.
        /// </summary>
        public void Export(string fileName, GraphExportOptions options, float fontSize) {
            if (Graph == null) {
                throw new InvalidOperationException();
            }

            bool supportsTransparency = (Path.GetExtension(fileName).ToLower() == ".png");

            using (Bitmap bitmap = new Bitmap((int) Math.Ceiling(options.Size.Width * ExportDpi),
                                              (int) Math.Ceiling(options.Size.Height * ExportDpi),
                                              supportsTransparency ? System.Drawing.Imaging.PixelFormat.Format32bppArgb : System.Drawing.Imaging.PixelFormat.Format24bppRgb)) {
                bitmap.SetResolution(ExportDpi, ExportDpi);

                using (Graphics graphics = Graphics.FromImage(bitmap)) {
                    graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                    // Document units are 1/300 inch, so a scale of 3 makes one page unit 1/100
                    // inch.
                    graphics.PageUnit = GraphicsUnit.Document;
                    graphics.PageScale = 3f;

                    using (Region windowRegion = new Region()) {
                        windowRegion.MakeInfinite();

                        using (SolidBrush windowBrush = new SolidBrush(supportsTransparency ? Color.FromArgb(0, Color.White) : Color.White)) {
                            graphics.FillRegion(windowBrush, windowRegion);
                        }
                    }

                    // The pixel size times 100/300 gives the drawing area in hundredths of an inch
                    // to match the page units, e.g. 1200 x 900 pixels becomes 400 x 300.
                    RectangleF rect = new RectangleF(0, 0,
                                                     bitmap.PhysicalDimension.Width * 100f / ExportDpi,
                                                     bitmap.PhysicalDimension.Height * 100f / ExportDpi);
                    Graph.DrawGraph(graphics, rect, options, fontSize);
                }

                bitmap.Save(fileName);
            }
        }
    }
}
