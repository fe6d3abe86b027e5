/*
 * Binds a stacked graph to one SingleLog, routing the base-class initializer through a typed
 * overload that also keeps the log.
 */
using LogGraphs.Logs;
using LogGraphs.Graphs;
using LogModel;
using Fennoro.Log.Graph;
using GraphCommon;
using System;

namespace LogGraphs
{
    internal class SingleLogStackedGraph : LogStackedGraphBase
    {
        private SingleLog _log;

        #region Constructors

        public SingleLogStackedGraph(Func<ILogGraphSource, ILogStackedGraph> logGraphFactory, ISingleLogStackedGraphSettings settings, ILogGraphHost host, IUnityContainer container) : base(logGraphFactory, settings, host, container)
        {
        }

        #endregion Constructors

        #region Methods

        public override LogStackedGraphBase InitBaseLog(IBaseLog baseLog)
        {
            // Casting throws InvalidCastException unless the log is a SingleLog.
            return InitSingleLog((SingleLog)baseLog);
        }

        public SingleLogStackedGraph InitSingleLog(SingleLog log)
        {
            // Base setup runs before the log is stored, and returning this lets initialization
            // calls be chained.
            base.InitBaseLog(log);
            _log = log;
            return this;
        }

        #endregion Methods
    }
}
