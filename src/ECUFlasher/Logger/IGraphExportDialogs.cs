using System;
using System.Drawing;
using ECUFlasher.Controls;

namespace ECUFlasher.Logger
{
    /// <summary>
    /// The export-size step: shows the view with a starting size and a minimum size per graph
    /// range, then exports through Exporter.
    /// </summary>
    public interface IExportSizeDialog
    {
        IGraphExporter Exporter { get; }
        IExportSizeView View { get; }
        void Show(SizeF size, Func<int, int, SizeF> minSizeFunc);
    }

    /// <summary>
    /// Asks for the image file to export to; null when the user cancels.
    /// </summary>
    public interface IGraphExportFileDialog
    {
        string GetExportFileName();
    }

    /// <summary>
    /// Exports the stacked graph shown in a graph panel as a picture.
    /// </summary>
    public interface IGraphExportController
    {
        void Show(GraphPanel panel);
    }
}
