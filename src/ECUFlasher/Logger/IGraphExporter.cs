using System.Drawing;

namespace ECUFlasher.Logger
{
    /// <summary>
    /// Writes the graph an IGraphRenderer draws to an image file.
    /// </summary>
    public interface IGraphExporter
    {
        IGraphRenderer Graph { get; set; }
        void Export(string fileName, GraphExportOptions options);
        void Export(string fileName, GraphExportOptions options, float fontSize);
    }

    /// <summary>
    /// Draws a range of graphs into a rectangle (in hundredths of an inch).
    /// </summary>
    public interface IGraphRenderer
    {
        void DrawGraph(Graphics graphics, RectangleF bounds, GraphExportOptions options, float fontSize);
    }

    /// <summary>
    /// Which graphs to export (start and count) and the image size in inches.
    /// </summary>
    public class GraphExportOptions
    {
        public int RangeStart { get; set; }
        public int RangeCount { get; set; }
        public SizeF Size { get; set; }
    }
}
