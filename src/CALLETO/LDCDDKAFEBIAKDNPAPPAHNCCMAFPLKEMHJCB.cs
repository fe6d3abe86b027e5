using Fennoro.Components.Graphing;

namespace CALLETO
{
    /// <summary>
    /// A log drawn on a stacked graph, one panel per value-type pair, whose axes may be held where
    /// the user zoomed them.
    /// </summary>
    public interface LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB : JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP
    {
        bool XAxesFreezeAllowed { get; set; }
        bool YAxesFreezeAllowed { get; set; }
        void AttachToGraph(IStackedLineGraph graph);
        new IStackedLineGraph Graph { get; }
        void ResetAxesFreeze();
    }
}
