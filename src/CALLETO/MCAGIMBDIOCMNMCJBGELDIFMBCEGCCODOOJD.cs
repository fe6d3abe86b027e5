using System.Collections.Generic;
using LogStitcher.Graphing;

namespace CALLETO
{
    /// <summary>
    /// The single instance this namespace's configurer registers for GMDLOEFM…: the custom plots by
    /// value type; a value type with none (or no value type) gives null, and is plotted as a line.
    /// </summary>
    public class MCAGIMBDIOCMNMCJBGELDIFMBCEGCCODOOJD : GMDLOEFMLNNEELIKBCEHEHPLFHLOEBMDEKGA
    {
        private readonly Dictionary<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, ISeismicDataGraph> graphs =
            new Dictionary<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, ISeismicDataGraph>();

        public void Register(ISeismicDataGraph Graph)
        {
            graphs[Graph.ValueType] = Graph;
        }

        public ISeismicDataGraph GetGraph(DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD ValueType)
        {
            ISeismicDataGraph graph;
            return ValueType != null && graphs.TryGetValue(ValueType, out graph) ? graph : null;
        }
    }
}
