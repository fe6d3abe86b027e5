/*
 * Describes one spot on a graph: its screen point, a context type, target and tag objects, primary
 * and alternate PointF values, and the related axis, line, graph, stacked graph control and
 * interactive graph.
 */
using System;
using MELTALIO;
using Fennoro.Components.Graphing;
using MELTALIO;
using Fennoro.Log.Data;

namespace MELTALIO
{
    public interface IGraphContext
    {
        System.Drawing.Point GetLocation();
        Fennoro.Components.Graphing.GraphContextType Type { get; }
        object GetTarget();
        object GetTag();
        System.Drawing.PointF GetPrimaryValue();
        System.Drawing.PointF GetAlternateValue();
        IGraphAxis Axis { get; }
        MELTALIO.IGraphLine GetLine();
        /// <summary>
        /// GetGraph and GetSourceGraph both return an IGraphControl, so the context can refer to
        /// two graphs.
        /// </summary>
        MELTALIO.IGraphControl GetGraph();
        MELTALIO.IGraphControl GetSourceGraph();
        Fennoro.Components.Graphing.IStackedLineGraphControl GetStackedGraphControl();
        MELTALIO.IInteractiveGraph GetInteractiveGraph();
    }
}
