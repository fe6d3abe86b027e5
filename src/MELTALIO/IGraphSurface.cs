/*
 * Contract for a drawable graph area, inherited by the XY and interactive graph contracts. It
 * covers the X and alternate X axes, background, margins, grid, font, line collection and
 * annotations, with change events for most settings. Graph events and painting each have suspend
 * and resume calls, and drawing takes a Graphics and bounds, with an overload adding a printing
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MELTALIO;
using Fennoro.Components.Graphing;

namespace MELTALIO
{
    public interface IGraphSurface
    {
        MELTALIO.IGraphAxis XAxis { get; }
        /// <summary>
        /// Only X axes are declared here; the Y axes are on IXYGraph.
        /// </summary>
        MELTALIO.IGraphAxis AltXAxis { get; }
        Color GraphBackColor { get; set; }
        float Margin { get; set; }
        bool UsesAutoMargins { get; set; }
        float RecommendedMargin { get; }
        MELTALIO.IGraphLineCollection GraphLines { get; }
        bool XAxisVertical { get; set; }
        Color GridColor { get; set; }
        bool GridVisible { get; set; }
        float GridXSpacing { get; set; }
        float GridYSpacing { get; set; }
        bool AltXAxisInUse { get; }
        Font Font { get; set; }
        event EventHandler OrientationChanged;
        event EventHandler MarginChanged;
        event EventHandler RecommendedMarginChanged;
        event EventHandler UsesAutoMarginsChanged;
        event EventHandler GridColorChanged;
        event EventHandler GridVisibleChanged;
        event EventHandler GridXSpacingChanged;
        event EventHandler GridYSpacingChanged;
        event EventHandler GraphBackColorChanged;
        event EventHandler MinSizeChanged;
        event EventHandler AutoScaled;
        event EventHandler ElevationModeChanged;
        event EventHandler LogScaleChanged;
        /// <summary>
        /// Uses CancelEventArgs, so each handler receives a Cancel flag it can set.
        /// </summary>
        event EventHandler<System.ComponentModel.CancelEventArgs> AutoScaling;
        /// <summary>
        /// Pairs with ResumeGraphEvents; the overload with a bool takes an update flag.
        /// </summary>
        void SuspendGraphEvents();
        void ResumeGraphEvents();
        void ResumeGraphEvents(bool update);
        void AutoScale();
        void Draw(System.Drawing.Graphics graphics, System.Drawing.RectangleF bounds);
        void Draw(System.Drawing.Graphics graphics, System.Drawing.RectangleF bounds, bool printing);
        void AddPoints(float x, params float[] y);
        float GetMarginPU(System.Drawing.Graphics graphics);
        System.Drawing.SizeF GetMinSize(System.Drawing.Graphics graphics);
        /// <summary>
        /// Shaped like Windows Forms Control.Invoke: a delegate plus an optional argument array,
        /// with the result returned as object.
        /// </summary>
        object Invoke(Delegate method, object[] args);
        object Invoke(Delegate method);
        /// <summary>
        /// Pairs with ResumePaint, which takes a refresh flag.
        /// </summary>
        void SuspendPaint();
        void ResumePaint(bool refresh);
        void ForceUpdate();
        void Invalidate();
        /// <summary>
        /// Declared here although IGraphSurface itself does not extend IDisposable.
        /// </summary>
        event EventHandler Disposed;
        bool Logarithmic { get; set; }
        /// <summary>
        /// Settable, and paired with the ElevationModeChanged event above; IGraphLine exposes only
        /// a read-only ElevationMode.
        /// </summary>
        bool ElevationMode { get; set; }
        bool IsCrossSectGraph { get; set; }
        bool IsOverlayGraph { get; set; }
        bool AnnotationsVisible { get; set; }
        event EventHandler AnnotationsVisibleChanged;
        /// <summary>
        /// Annotations can be cleared, added, or removed either by index or by instance.
        /// </summary>
        void ClearAnnotations();
        void AddAnnotation(IGraphAnnotation annotation);
        void RemoveAnnotation(int index);
        void RemoveAnnotation(IGraphAnnotation annotation);
        System.Collections.Generic.IList<IGraphAnnotation> Annotations { get; }
    }
}
