/*
 * Graph surface with primary and alternate Y axes, drawing, auto-scale range computation and line
 * sorting. It also has title text, an invalidation event, a parent stacked graph and a display
 * type.
 */
using System;
using MELTALIO;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using System.Drawing;

namespace MELTALIO
{
    public interface IXYGraph : IGraphSurface, ICloneable, JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA
    {
        MELTALIO.IGraphAxis YAxis { get; }
        MELTALIO.IGraphAxis AltYAxis { get; }
        bool AltYAxisInUse { get; }
        void DrawGraph(System.Drawing.Graphics graphics, System.Drawing.RectangleF bounds, bool printing);
        void DrawGraph(System.Drawing.Graphics graphics, System.Drawing.RectangleF bounds);
        /// <summary>
        /// All four ranges are passed by ref, so one call can read and update the X, alternate X, Y
        /// and alternate Y ranges together.
        /// </summary>
        void GetAutoScaleRange(ref PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA xRange, ref PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA altXRange, ref PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA yRange, ref PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA altYRange);
        void SortLines();
        string Text { get; set; }
        event EventHandler TextChanged;
        event System.Windows.Forms.InvalidateEventHandler Invalidated;
        /// <summary>
        /// Parent here is a stacked line graph, unlike IGraphAxis.Parent, which returns a surface.
        /// </summary>
        Fennoro.Components.Graphing.IStackedLineGraph Parent { get; }
        ColumnDisplayType DisplayType { get; }

    }
}
