/*
 * Declares the store for the user's default graph layouts and plot styles, kept per log type and
 * per GraphView. Every view parameter defaults to SingleLog. It also holds the three image display
 * types, extends IImageDisplaySettings, and adds Reset, Import and Export for the stored values.
 */
using System.Collections.Generic;
using DRARENEX;
using Fennoro.Log.Data;
using Fennoro.Components.Graphing.ImageDisplay;

namespace Fennoro.Log.Graph
{
    /// <summary>
    /// The user's default graph layouts and plot styles per log type, and the image display types.
    /// </summary>
    public interface ISingleLogStackedGraphSettings : EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL.IImageDisplaySettings
    {
        void SetDefaultGraphs(LogType logType, IEnumerable<DefaultGraphInfo> graphs, GraphView view = GraphView.SingleLog);
        /// <summary>
        /// Setting takes a LogType, but reading takes the IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP
        /// parameter.
        /// </summary>
        IList<DefaultGraphInfo> GetDefaultGraphs(IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP logTypeGeneral, GraphView view = GraphView.SingleLog);
        void SetDefaultPlotStyles(LogType logType, IEnumerable<KeyValuePair<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, IGraphPlotStyle>> plotStyles, GraphView view = GraphView.SingleLog);
        IDictionary<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, IGraphPlotStyle> GetDefaultPlotStyles(LogType logType, GraphView view = GraphView.SingleLog);
        void Reset(GraphView view = GraphView.SingleLog);
        void Import();
        void Export();
        /// <summary>
        /// The three types are set together, for single, dual top and dual bottom, and each one is
        /// read back by its own getter below.
        /// </summary>
        void SetImageDisplayProperties(DisplayImageType single, DisplayImageType dualTop, DisplayImageType dualBot);
        DisplayImageType GetSingleDisplayType();
        DisplayImageType GetDualDisplayTypeTop();
        DisplayImageType GetDualDisplayTypeBot();
    }
}
