/*
 * Checks whether a single-log graph layout and its plot styles still equal the defaults that the
 * settings produce for a log. Graph layouts are compared first, then style pairs, and the method
 * returns false at the first mismatch without changing any state.
 */
namespace CALLETO
{
    public static class AOBFJLPOGAIGICJGEILMECOIHBHLEJMDJIKM
    {
        /// <summary>
        /// A null sequence on either side of a comparison is treated as empty, so a null layout
        /// matches an empty default list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool DAJKOKKKBEOCFFCEHFDONPFJGEIDKFOCPDEE(this Fennoro.Log.Graph.ISingleLogStackedGraphSettings settings, DRARENEX.IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP log, System.Collections.Generic.IEnumerable<Fennoro.Log.Graph.DefaultGraphInfo> graphLayout, System.Collections.Generic.IDictionary<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, Fennoro.Log.Graph.IGraphPlotStyle> plotStyles)
        {
            System.Collections.Generic.IEnumerable<Fennoro.Log.Graph.DefaultGraphInfo> defaultGraphs = settings.GetDefaultGraphs(log, Fennoro.Log.Graph.GraphView.SingleLog);
            // The comparison is positional and uses DefaultGraphInfo's default equality, so the
            // same graphs in a different order do not match.
            if (!System.Linq.Enumerable.SequenceEqual(defaultGraphs ?? System.Linq.Enumerable.Empty<Fennoro.Log.Graph.DefaultGraphInfo>(), graphLayout ?? System.Linq.Enumerable.Empty<Fennoro.Log.Graph.DefaultGraphInfo>()))
            {
                return false;
            }
            System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, Fennoro.Log.Graph.IGraphPlotStyle>> styles = settings.GetDefaultPlotStyles(log.LogType, Fennoro.Log.Graph.GraphView.SingleLog);
            // Both style sequences are sorted by Key.ValueTypeKey so that dictionary enumeration
            // order does not matter. OrderBy is stable, so pairs that share a ValueTypeKey must
            // still appear in the same relative order on both sides.
            System.Linq.IOrderedEnumerable<System.Collections.Generic.KeyValuePair<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, Fennoro.Log.Graph.IGraphPlotStyle>> defaultStyles = System.Linq.Enumerable.OrderBy(styles ?? System.Linq.Enumerable.Empty<System.Collections.Generic.KeyValuePair<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, Fennoro.Log.Graph.IGraphPlotStyle>>(), (kvp => kvp.Key.ValueTypeKey));
            styles = plotStyles;
            // KeyValuePair has no equality of its own, so pairs match only when both the key and
            // the style object compare equal.
            if (!System.Linq.Enumerable.SequenceEqual((System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, Fennoro.Log.Graph.IGraphPlotStyle>>)defaultStyles, (System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, Fennoro.Log.Graph.IGraphPlotStyle>>)System.Linq.Enumerable.OrderBy(styles ?? System.Linq.Enumerable.Empty<System.Collections.Generic.KeyValuePair<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, Fennoro.Log.Graph.IGraphPlotStyle>>(), (kvp => kvp.Key.ValueTypeKey))))
            {
                return false;
            }
            return true;
        }
    }
}
