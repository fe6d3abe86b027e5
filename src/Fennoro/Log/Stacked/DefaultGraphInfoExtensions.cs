namespace Fennoro.Log.Stacked
{
    using System.Linq;
    using DRARENEX;
    using Fennoro.Log.Graph;

    /// <summary>
    /// Questions about the panels (layers) of a stacked log graph.
    /// </summary>
    public static class DefaultGraphInfoExtensions
    {
        /// <summary>True when a panel of the graph shows the value type, as primary or alternate.</summary>
        public static bool HasLayer(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, ILogStackedGraph graph)
        {
            return valueType != null && graph != null && graph.GraphLayout != null
                && graph.GraphLayout.Any(layer => layer.PriSeriesTypeKey == valueType.ValueTypeKey || layer.AltSeriesTypeKey == valueType.ValueTypeKey);
        }
    }
}
