using System;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// A track bar over a float range: its steps (Minimum 0 to the step count) are spread evenly
    /// from the minimum value to the maximum value.
    /// </summary>
    public class NumericTrackBar : TrackBar
    {
        private float minimumValue;
        private float maximumValue = 1f;

        public NumericTrackBar()
        {
            Minimum = 0;
            Maximum = 100;
        }

        public void SetMinimumValue(float value)
        {
            minimumValue = value;
        }

        public void SetMaximumValue(float value)
        {
            maximumValue = value;
        }

        /// <summary>The number of steps between the minimum and maximum values.</summary>
        public void SetStepCount(int count)
        {
            if (count <= 0)
                throw new ArgumentOutOfRangeException("count");
            Maximum = count;
        }

        public float GetNumericValue()
        {
            return minimumValue + (maximumValue - minimumValue) * Value / Maximum;
        }

        /// <summary>Moves to the step nearest the value, held within the range.</summary>
        public void SetNumericValue(float value)
        {
            if (maximumValue == minimumValue)
            {
                Value = Minimum;
                return;
            }
            int step = (int)Math.Round((value - minimumValue) / (maximumValue - minimumValue) * Maximum);
            Value = Math.Max(Minimum, Math.Min(Maximum, step));
        }
    }
}
