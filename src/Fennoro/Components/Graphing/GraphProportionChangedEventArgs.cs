using System;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// The share of the stack given to the graph at Index changed to Proportion.
    /// </summary>
    public class GraphProportionChangedEventArgs : EventArgs
    {
        public GraphProportionChangedEventArgs(float proportion, int index, object graph)
        {
            Proportion = proportion;
            Index = index;
            Graph = graph;
        }

        public float Proportion { get; }
        public int Index { get; }
        public object Graph { get; }
    }
}
