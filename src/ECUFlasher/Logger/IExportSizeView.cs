using System;
using System.Collections.Generic;
using System.Drawing;

namespace ECUFlasher.Logger
{
    /// <summary>
    /// The export-size dialog's view: the graphs to export (a range of the graph names), the image
    /// size in the user's units (never below the minimum for that range) and the font size.
    /// </summary>
    public interface IExportSizeView
    {
        IEnumerable<string> GraphNames { get; set; }
        int MaxGraphRangeCount { get; set; }
        int GraphRangeStart { get; set; }
        int GraphRangeCount { get; set; }
        event EventHandler GraphRangeChanged;
        SizeF ExportSize { get; set; }
        SizeF MinExportSize { get; set; }
        string SizeUnits { get; set; }
        float GraphFontSize { get; }

        /// <summary>The exporter the preview draws with and the unit system of the sizes.</summary>
        void UseExporterAndUnits(IGraphExporter exporter, Fennoro.Log.Data.Providers.Masked.IMaskedDataProvider units);

        /// <summary>Shows the dialog; true when the user accepts.</summary>
        bool Show();
    }
}
