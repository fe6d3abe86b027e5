using System;
using MELTALIO;

namespace Fennoro.Components.Graphing
{
    /// <summary>
    /// Axis as the graph object model sees it.
    /// </summary>
    public partial class Axis : IGraphAxis
    {
        IGraphSurface IGraphAxis.Parent
        {
            get { return _parent; }
        }
    }
}
