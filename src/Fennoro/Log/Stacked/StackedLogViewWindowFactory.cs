namespace Fennoro.Log.Stacked
{
    using System;
    using DRARENEX;
    using Fennoro.Log.Graph;

    /// <summary>
    /// Opens a stacked log graph in a window of its own: a new graph of the same log, with the
    /// same panel layout.
    /// </summary>
    public class StackedLogViewWindowFactory
    {
        private readonly Func<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, ILogStackedGraph> graphFactory;

        public StackedLogViewWindowFactory(Func<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, ILogStackedGraph> graphFactory)
        {
            if (graphFactory == null) throw new ArgumentNullException("graphFactory");
            this.graphFactory = graphFactory;
        }

        public StackedLogViewWindow Show(ILogStackedGraph source)
        {
            if (source == null) throw new ArgumentNullException("source");
            var window = new StackedLogViewWindow();
            window.ShowGraph(graphFactory(source), graph => graph.GraphLayout = source.GraphLayout);
            return window;
        }
    }
}
