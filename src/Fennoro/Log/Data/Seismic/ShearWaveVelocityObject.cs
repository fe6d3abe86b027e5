using System.Runtime.CompilerServices;

namespace Fennoro.Log.Data.Seismic {
    /// <summary>
    /// Pairs two picks. GetVelocity and GetVelocities always put the shallower one in start.
    /// </summary>
    public struct ShearWaveVelocityObject {
        // Start point for this velocity data
        private ShearWaveLocation _start;

        // End point for this velocity data
        private ShearWaveLocation _end;


        // Velocity between the two locations
        public float Velocity {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // The location difference is scaled by 1000. An infinite result is reported as
                // NaN, so callers test a single value for "no velocity".
                float v = (_end - _start) * 1000f;

                // Handle infinity case - return NaN instead
                if (float.IsInfinity(v)) {
                    return float.NaN;
                }

                return v;
            }
        }

        // Distance between points
        public float Interval {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _end.VerticalOffset - _start.VerticalOffset;
        }

        // Start of velocity calculation
        public float StartDepth {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _start.VerticalOffset;
        }

        // End of velocity calculation
        public float EndDepth {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _end.VerticalOffset;
        }

        // Same thing as above except in terms of time
        public float StartTime {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _start.Time;
        }

        public float EndTime {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _end.Time;
        }

        // Same thing as above except in terms of horizontal distance
        public float StartDistance {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _start.Distance;
        }

        public float EndDistance {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _end.Distance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShearWaveVelocityObject(ShearWaveLocation start, ShearWaveLocation end) {
            _start = start;
            _end = end;
        }

        // Default/nothing instance
        public static ShearWaveVelocityObject Empty {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => new ShearWaveVelocityObject(ShearWaveLocation.Empty, ShearWaveLocation.Empty);
        }
    }
}
