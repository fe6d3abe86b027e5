/*
 * Disposable overlay that draws itself using a Graphics, a transform matrix and the X and Y axes.
 * It can be tied to one line and may use the alternate axes.
 */
using System;
using MELTALIO;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MELTALIO
{
    public interface IGraphAnnotation : IDisposable
    {
        bool UseAltX { get; }
        bool UseAltY { get; }
        string Name { get; set; }
        MELTALIO.IGraphLine ForLine { get; set; }
        /// <summary>
        /// Raised when annotation parameters change, so listeners can react without polling.
        /// </summary>
        event EventHandler ParametersChanged;
        void Draw(System.Drawing.Graphics graphics, System.Drawing.Drawing2D.Matrix transform, Fennoro.Components.Graphing.Axis xAxis, Fennoro.Components.Graphing.Axis yAxis);
    }
}
