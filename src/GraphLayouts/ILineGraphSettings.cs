using Fennoro.Components.Graphing;

namespace GraphLayouts
{
    /// <summary>
    /// Saved settings of a single line graph: its two value axes and grid spacing.
    /// </summary>
    public interface ILineGraphSettings : IGraphSettings
    {
        void AttachToGraph(MELTALIO.IXYGraph graph, bool attach);
    }
}
