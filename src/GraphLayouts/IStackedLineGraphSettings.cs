using Fennoro.Components.Graphing;

namespace GraphLayouts
{
    /// <summary>
    /// Saved settings of a stacked graph: panel axes, panel heights and grid spacing.
    /// </summary>
    public interface IStackedLineGraphSettings : IGraphSettings
    {
        void AttachToGraph(IStackedLineGraph graph, bool attach);
    }
}
