using System.Collections.Generic;
using System.Linq;
using IValueType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;

namespace Fennoro.Log.Graph.Core
{
    public static class GraphSettingsHelper
    {
        /// <summary>
        /// Gives the plotted value types of a new single-log graph the plot styles saved as defaults
        /// for its log type (copied into the styles its lines are bound to). False when none are
        /// saved for that log type, so the caller saves the graph's own as the defaults.
        /// </summary>
        public static bool TryApplyDefaultPlotStyles(ISingleLogStackedGraphSettings settings, DRARENEX.IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP logTypeGeneral,
            IEnumerable<DefaultGraphInfo> layout, IDictionary<IValueType, IGraphPlotStyle> plotStyles)
        {
            IDictionary<IValueType, IGraphPlotStyle> saved = settings.GetDefaultPlotStyles(logTypeGeneral.LogType, GraphView.SingleLog);
            if (saved == null || saved.Count == 0)
            {
                return false;
            }
            var keys = new HashSet<string>(layout.SelectMany(g => new[] { g.PriSeriesTypeKey, g.AltSeriesTypeKey }).Where(k => k != null));
            foreach (var style in saved.Where(kvp => kvp.Key != null && keys.Contains(kvp.Key.ValueTypeKey) && plotStyles.ContainsKey(kvp.Key)))
            {
                CALLETO.JLGDACCPHHKPKADFCJDJOJIOOKHIFNNKEHDJ.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(plotStyles[style.Key], style.Value);
            }
            return true;
        }
    }
}
