using Fennoro.Components.Graphing;

namespace MELTALIO
{
    /// <summary>
    /// The graph line class under the name the stitch and log layers create it by.
    /// </summary>
    public class CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA : GraphLine
    {
        public CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA(SingleLineGraph graph)
            : base(graph)
        {
        }

        /// <summary>The graph the line is drawn on.</summary>
        public IXYGraph DHJHAFOJEINOBKJPJJPFFNDABBFJMANOJDNE()
        {
            return ParentGraph;
        }
    }
}
