// The program's value type under the readable name used here.
using GraphValueType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;

namespace LogStitcher.Graphing
{
    /// <summary>
    /// Maps each value type to the graph that draws it.
    /// </summary>
    public interface ISeismicDataGraphRegistry
    {
        void Register(ISeismicDataGraph Graph);
        ISeismicDataGraph GetGraph(GraphValueType ValueType);
    }
}
