using System;
using Fennoro.Log.Graph;
using DRARENEX;

namespace LogGraph.Commands
{
    /// <summary>
    /// A command that sets a value type on one graph of a log's stacked graph: the stacked graph,
    /// the graph's index and the type are set up together; captioned with the type's title in
    /// that log.
    /// </summary>
    public abstract class GraphTypeCommandBase : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MenuCommandBase
    {
        private ILogStackedGraph stackedGraph;
        private KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD graphType;
        private int graphIndex;

        protected void SetupCore(ILogStackedGraph graph, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD type, int index)
        {
            if (graph == null)
            {
                throw new ArgumentNullException();
            }
            stackedGraph = graph;
            graphType = type;
            graphIndex = index;
            OnCaptionChanged();
            OnCanExecuteChanged();
            OnIsSelectedChanged();
        }

        protected ILogStackedGraph GetStackedGraph() { return stackedGraph; }

        protected int GetGraphIndex() { return graphIndex; }

        protected KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD GetGraphType() { return graphType; }

        public override string Caption
        {
            get { return stackedGraph == null || graphType == null ? "" : stackedGraph.GetValueTypeTitle(graphType); }
        }

        public override bool CanExecute
        {
            get { return stackedGraph != null; }
        }
    }
}
