using ECUFlasher.Dialogs;
using ECUFlasher.Graphing;
using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace ECUFlasher.Logger
{
    /// <summary>
    /// Registers the graph picture export: controller, size dialog (its view is registered with
    /// the log parts), file dialog, exporter and the panel renderer the exporter draws with.
    /// </summary>
    public static class UnityConfiguration
    {
        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container
                .RegisterType<IGraphExporter, GraphExporter>()
                .RegisterType<IExportSizeDialog, ExportSizeDialog>()
                .RegisterType<ISaveFileDialog, SaveFileDialogAdapter>()
                .RegisterType<IGraphExportFileDialog, GraphExportFileDialog>()
                .RegisterType<IGraphPanelRenderer, GraphPanelRenderer>()
                .RegisterType<IGraphExportController, GraphExportController>();
        }
    }
}
