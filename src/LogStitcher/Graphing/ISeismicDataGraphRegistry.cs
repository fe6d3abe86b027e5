using LogStitcher.Logs;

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
