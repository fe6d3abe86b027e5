using System;

namespace MELTALIO
{
    /// <summary>
    /// Arguments of a graph event: the graph it concerns.
    /// </summary>
    public class MCFBLCBIPHNDIODDCDDJPMNHCOKEPLNJKIAJ : EventArgs
    {
        public MCFBLCBIPHNDIODDCDDJPMNHCOKEPLNJKIAJ(IGraphSurface graph)
        {
            Graph = graph;
        }

        public IGraphSurface Graph { get; }
    }
}
