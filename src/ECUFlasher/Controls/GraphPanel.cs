/*
 * Hosts one graph and replaces the previous one on each assignment. A graph that is a Control is
 * docked to fill the panel; any other graph is only stored.
 */
using System.Windows.Forms;
using Fennoro.Components.Graphing;

namespace ECUFlasher.Controls
{
    /// <summary>
    /// A panel showing one graph, which fills it.
    /// </summary>
    public class GraphPanel : Panel
    {
        private IGraph graph;

        public IGraph Graph
        {
            get { return graph; }
            set
            {
                // The previous control is only removed from the panel, not disposed here.
                if (graph is Control old)
                {
                    Controls.Remove(old);
                }
                graph = value;
                // Assigning null or a graph that is not a Control leaves the panel empty.
                if (graph is Control control)
                {
                    control.Dock = DockStyle.Fill;
                    Controls.Add(control);
                }
            }
        }
    }
}
