using System;
using System.Drawing;
using ECUFlasher.Controls;
using ECUFlasher.Logger;
using Fennoro.Components.Graphing;

namespace ECUFlasher.Graphing
{
    /// <summary>
    /// Draws the stacked graph of the graph panel it is given (null: none).
    /// </summary>
    public interface IGraphPanelRenderer : IGraphRenderer
    {
        void SetGraphPanel(GraphPanel panel);
    }

    /// <summary>
    /// Draws the chosen range of the panel's stacked graph, with its annotations, in the export
    /// font size; the graph's own font is put back afterwards.
    /// </summary>
    public class GraphPanelRenderer : IGraphPanelRenderer
    {
        private GraphPanel panel;

        public void SetGraphPanel(GraphPanel panel)
        {
            this.panel = panel;
        }

        public void DrawGraph(Graphics graphics, RectangleF bounds, GraphExportOptions options, float fontSize)
        {
            IStackedLineGraph graph = panel == null ? null : panel.Graph as IStackedLineGraph;
            if (graph == null)
            {
                throw new InvalidOperationException();
            }
            Font font = graph.Font;
            graph.Font = new Font(font.FontFamily, fontSize, font.Style);
            try
            {
                graph.Draw(graphics, bounds, options.RangeStart, options.RangeCount, true);
            }
            finally
            {
                graph.Font = font;
            }
        }
    }
}
