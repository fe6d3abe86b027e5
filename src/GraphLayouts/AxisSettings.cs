/*
 * Keeps a serializable copy of one axis's range, title, unit text, visibility and precision.
 * AttachToAxis either captures the axis into these fields or writes the fields into the axis. It
 * then subscribes AxisChanged to the axis's five change events, so every later change is captured
 * again. DetachFromAxis unsubscribes, and Dispose detaches and makes any further attach throw.
 */
using System;
using MELTALIO;

namespace GraphLayouts
{
    /// <summary>
    /// The saved settings of one axis: range, title, unit text, visibility and precision. While
    /// attached they follow the axis's changes; attaching with attach false writes them back.
    /// </summary>
    [Serializable]
    public class AxisSettings : IDisposable
    {
        /// <summary>
        /// Only these seven captured values are serialized. After deserialization, axis is null and
        /// disposed is false until AttachToAxis is called; with attach false, that call applies
        /// them to the axis.
        /// </summary>
        private float min;
        private float max;
        private string text;
        private string unitText;
        private bool visible;
        private bool usesAutoPrecision;
        private int precision;

        [NonSerialized]
        private IGraphAxis axis;

        [NonSerialized]
        private bool disposed;

        public AxisSettings(IGraphAxis axis)
        {
            AttachToAxis(axis, true);
        }

        public void AttachToAxis(IGraphAxis axis, bool attach)
        {
            if (disposed)
                throw new ObjectDisposedException(GetType().Name);
            if (axis == null)
                throw new ArgumentNullException("axis");
            // Unsubscribing the previous axis first means its later changes no longer overwrite
            // the values taken from this one.
            if (this.axis != null)
                DetachFromAxis();
            if (attach)
            {
                Capture(axis);
            }
            else
            {
                // A minimum above the current maximum would be refused, so the maximum goes first
                // then.
                if (min > axis.Max)
                {
                    axis.Max = max;
                    axis.Min = min;
                }
                else
                {
                    axis.Min = min;
                    axis.Max = max;
                }
                axis.Text = text;
                axis.UnitText = unitText;
                axis.Visible = visible;
                axis.UsesAutoPrecision = usesAutoPrecision;
                if (!usesAutoPrecision)
                    axis.Precision = precision;
            }
            // The axis is stored and subscribed only after the write-back. This keeps the change
            // events raised by the writes above from reaching AxisChanged while the fields are
            // only partly applied.
            this.axis = axis;
            axis.RangeChanged += AxisChanged;
            axis.TextChanged += AxisChanged;
            axis.UnitTextChanged += AxisChanged;
            axis.VisibleChanged += AxisChanged;
            axis.PrecisionChanged += AxisChanged;
        }

        public void DetachFromAxis()
        {
            if (axis == null)
                return;
            axis.RangeChanged -= AxisChanged;
            axis.TextChanged -= AxisChanged;
            axis.UnitTextChanged -= AxisChanged;
            axis.VisibleChanged -= AxisChanged;
            axis.PrecisionChanged -= AxisChanged;
            axis = null;
        }

        public void Dispose()
        {
            if (disposed)
                return;
            DetachFromAxis();
            disposed = true;
        }

        private void AxisChanged(object sender, EventArgs e)
        {
            // Events from any object other than the attached axis, or arriving after Dispose, are
            // ignored. Every accepted event recaptures all seven values, not just the one that
            // changed.
            if (!disposed && ReferenceEquals(sender, axis))
                Capture(axis);
        }

        private void Capture(IGraphAxis axis)
        {
            min = axis.Min;
            max = axis.Max;
            text = axis.Text;
            unitText = axis.UnitText;
            visible = axis.Visible;
            usesAutoPrecision = axis.UsesAutoPrecision;
            precision = axis.Precision;
        }
    }
}
