namespace Fennoro.Log.Stacked
{
    using System;
    using System.Windows.Forms;
    using Fennoro.Components.Graphing;
    using Fennoro.Log.Graph;

    /// <summary>
    /// A window of its own showing a stacked log graph; closing it detaches the graph.
    /// </summary>
    public class StackedLogViewWindow : Form
    {
        private ILogStackedGraph logGraph;

        /// <summary>Shows the window with the log graph drawn in a stacked line graph filling it.</summary>
        public void ShowGraph(ILogStackedGraph graph, Action<ILogStackedGraph> prepare)
        {
            if (graph == null) throw new ArgumentNullException("graph");
            if (logGraph != null) throw new InvalidOperationException();
            logGraph = graph;
            Text = graph.Name;
            var control = new StackedLineGraph { Dock = DockStyle.Fill };
            Controls.Add(control);
            graph.AttachToGraph(control);
            if (prepare != null) prepare(graph);
            Show();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (logGraph != null)
            {
                logGraph.DetachFromGraph();
                logGraph.Dispose();
                logGraph = null;
            }
            base.OnFormClosed(e);
        }
    }
}
