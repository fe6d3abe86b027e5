using Fennoro.Components.Graphing;
using MELTALIO;

namespace ConfigPanels
{
    /// <summary>
    /// What the line properties panel reads from a graph line and its graph.
    /// </summary>
    public static class DataLineExtensions
    {
        /// <summary>The groups and fields the panel offers for the line: all of them.</summary>
        public static LineOptions GetOptions(this GraphLine line)
        {
            return new LineOptions();
        }

        public static SingleLineGraph GetParentGraph(this GraphLine line)
        {
            return (SingleLineGraph)line.ParentGraph;
        }

        public static GraphLine AddLine(this IGraphLineCollection lines)
        {
            return (GraphLine)lines.Add();
        }

        public static IGraphLine GetLine(this IGraphLineCollection lines, int index)
        {
            return lines[index];
        }
    }
}
