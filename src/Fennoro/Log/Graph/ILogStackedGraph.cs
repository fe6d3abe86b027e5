using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;
using DRARENEX;

namespace Fennoro.Log.Graph
{
    /// <summary>
    /// The stacked graph of one log: its layout of primary and alternate value types per graph,
    /// the plot styles, image displays and axis freezing. It is the graph module the log graph
    /// wrappers forward to.
    /// </summary>
    public interface ILogStackedGraph : KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, CALLETO.JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP, CALLETO.LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB
    {
        AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, IGraphPlotStyle> PlotStyles { get; }
        IEnumerable<DefaultGraphInfo> GraphLayout { get; set; }
        event EventHandler GraphLayoutChanged;
        Regex MinMaxRegex { get; }
        void AddGraph(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD priType, bool log);
        void AddGraph(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD priType, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD altType, bool log);
        void InitSingleImageDisplay();
        void AddMultiImageDisplay();
        void SetGraphType(int graphInd, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD priType);
        void SetGraphTypes(int graphInd, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD priType, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD altType);
        KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD GetGraphPrimaryType(int graphInd);
        KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD GetGraphAlternateType(int graphInd);
        void ReloadCustomTypes();
        void ReloadVelocityData();
        void ForceUpdate();
        bool AutoscaleWholeGraphOnAddOrChange { get; set; }
        bool XAxesFreezeAllowed { get; set; }
        bool YAxesFreezeAllowed { get; set; }
        void ResetAxesFreeze();
    }
}
