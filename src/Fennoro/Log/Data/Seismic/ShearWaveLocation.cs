using System;

namespace Fennoro.Log.Data.Seismic {
    /// <summary>
    /// A shear-wave arrival: the receiver's depth (vertical offset), the source's horizontal
    /// offset from the probe and the arrival time in milliseconds. Empty is the surface at time 0.
    /// </summary>
    public struct ShearWaveLocation {
        public ShearWaveLocation(float verticalOffset, float horizontalOffset, float time) {
            VerticalOffset = verticalOffset;
            HorizontalOffset = horizontalOffset;
            Time = time;
        }

        public static ShearWaveLocation Empty {
            get { return new ShearWaveLocation(0f, 0f, 0f); }
        }

        public float VerticalOffset { get; private set; }

        public float HorizontalOffset { get; private set; }

        public float Time { get; private set; }

        /// <summary>Straight-line path length from the source to the receiver.</summary>
        public float Distance {
            get { return (float)Math.Sqrt(VerticalOffset * VerticalOffset + HorizontalOffset * HorizontalOffset); }
        }

        /// <summary>
        /// Velocity of the wave between two arrivals: path-length difference over time difference
        /// (per millisecond).
        /// </summary>
        public static float operator -(ShearWaveLocation end, ShearWaveLocation start) {
            return (end.Distance - start.Distance) / (end.Time - start.Time);
        }
    }
}
