using System.Drawing;
using ECUFlasher.Logger;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// The export host of the graph-image print views: the export-size dialog of the export code
    /// (ECUFlasher.Logger.ExportSizeDialog: size dialog, file dialog, image exporter) whose
    /// exporter draws the plotter a view hands it through LGGFMLGP….HFOCGBMJ….
    /// </summary>
    public class MIFEKEAHHBCBPNFBEFHOCJDPBDCKHMMFNKJP : ExportSizeDialog
    {
        private readonly PlotterSlot plotterSlot;

        public MIFEKEAHHBCBPNFBEFHOCJDPBDCKHMMFNKJP(IExportSizeView view, IGraphExportFileDialog fileDialog, IGraphExporter exporter, Fennoro.Log.Data.Providers.Masked.IMaskedDataProvider dataProvider)
            : base(view, fileDialog, exporter, dataProvider)
        {
            plotterSlot = new PlotterSlot(exporter);
        }

        /// <summary>
        /// Where the plotter the exporter draws is set.
        /// </summary>
        public PlotterSlot LGGFMLGPODMFIFGDCPHODCDBFGNJNJDLLHAB()
        {
            return plotterSlot;
        }

        /// <summary>
        /// Gives the exporter a graph page plotter to draw (options passed on as the plotter's
        /// export options).
        /// </summary>
        public class PlotterSlot : IGraphRenderer
        {
            private readonly IGraphExporter exporter;
            private KJFEMDHOLEKMCMKLDHGMPNJKABGEPFEMFGME plotter;

            public PlotterSlot(IGraphExporter exporter)
            {
                this.exporter = exporter;
            }

            public void HFOCGBMJHIMNCBABIOBLOIBIMJPEDPDGGHKE(KJFEMDHOLEKMCMKLDHGMPNJKABGEPFEMFGME graphPlotter)
            {
                plotter = graphPlotter;
                exporter.Graph = this;
            }

            public void DrawGraph(Graphics graphics, RectangleF bounds, GraphExportOptions options, float fontSize)
            {
                plotter.DrawGraph(graphics, bounds, new KBJAAANMPIPOAOPAMDEEGDJOFDFMMHMHHPEB { RangeStart = options.RangeStart, RangeCount = options.RangeCount, Size = options.Size }, fontSize);
            }
        }
    }
}
