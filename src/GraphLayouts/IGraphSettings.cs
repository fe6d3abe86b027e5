using System;

namespace GraphLayouts
{
    /// <summary>
    /// Saved settings of a graph that can be detached from the graph they follow.
    /// </summary>
    public interface IGraphSettings : IDisposable
    {
        bool IsInitialized { get; }
        void DetachFromGraph();
    }
}
