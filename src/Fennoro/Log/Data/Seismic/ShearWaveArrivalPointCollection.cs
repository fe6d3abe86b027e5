using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Fennoro.Log.Data.Seismic {
    // Collection of arrival time points that correspond to one source location
    public class ShearWaveArrivalPointCollection {
        // Type of points contained within the collection
        private ArrivalTimeSelectionType _type;

        // The strike direction with which this set of points was recorded
        private StrikeDirection _strikeDirection;

        // Horizontal offset of source
        private float _horizontalOffset;

        // Name of source
        [JsonProperty]
        private string _name;

        // Whether to show the points in the user interface
        [JsonIgnore]
        private bool _showPoints;

        // Whether to show the lines joining the points in the user interface
        [JsonIgnore]
        private bool _showLines;

        // Time arrival points in the form of a dictionary where
        // the key is the depth of an arrival time and the value
        // is the corresponding two-way travel time (in seconds)
        [JsonProperty]
        private SortedDictionary<float, float> _dataPoints;

        // Event raised when the time points are changed
        public event EventHandler PointsChanged;
        /// <summary>
        /// Raised by the property setters only when the value actually changes. Edits to the picks
        /// raise PointsChanged instead.
        /// </summary>
        public event EventHandler<PropertyChangedEventArgs> PropertyChanged;

        // Updatable properties ----------

        // Arrival time selection type
        public ArrivalTimeSelectionType Type {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _type;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // The equality guard keeps listeners from hearing writes that change nothing.
                if (value == _type) return;

                _type = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Type)));
            }
        }

        // Source strike direction
        public StrikeDirection StrikeDirection {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _strikeDirection;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                if (value == _strikeDirection) return;

                _strikeDirection = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(StrikeDirection)));
            }
        }

        // Horizontal distance of the source
        public float HorizontalOffset {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _horizontalOffset;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // NaN never equals itself, so assigning NaN raises the event on every write.
                if (value == _horizontalOffset) return;

                _horizontalOffset = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(HorizontalOffset)));
            }
        }

        // Name of the source
        [JsonIgnore]
        public string Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // An explicit name wins. The fallback is computed and never stored, and only _name
                // is serialized, so a saved collection with no name derives it again after
                // loading.
                if (!string.IsNullOrEmpty(_name)) return _name;

                // Intersect is labelled by type alone. Any other type is labelled
                // StrikeDirection-Type.
                if (Type == ArrivalTimeSelectionType.Intersect) return $"{Type}";

                return $"{StrikeDirection}-{Type}";
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // This compares against the stored _name, not the derived fallback. Assigning the
                // displayed default therefore still stores it and raises the event.
                if (value == _name) return;

                _name = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Name)));
            }
        }

        // Show points
        public bool ShowPoints {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _showPoints;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                if (value == _showPoints) return;

                _showPoints = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ShowPoints)));
            }
        }

        // Show lines
        public bool ShowLines {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _showLines;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                if (value == _showLines) return;

                _showLines = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ShowLines)));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShearWaveArrivalPointCollection(float offset) {
            _showPoints = true;
            // This goes through the property before any listener can subscribe, so no event can
            // fire here.
            HorizontalOffset = offset;
            _dataPoints = new SortedDictionary<float, float>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShearWaveArrivalPointCollection(ShearWaveArrivalPointCollection orig, float offset) {
            _showPoints = true;
            HorizontalOffset = offset;
            // The dictionary is shared, not copied. SetTime on either collection changes both, but
            // only the collection that was called raises PointsChanged.
            _dataPoints = orig._dataPoints;
            StrikeDirection = orig.StrikeDirection;
            Type = orig.Type;
            _name = orig._name;
        }

        [JsonConstructor]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ShearWaveArrivalPointCollection() {
            // Only the flag is set here. The serializer fills the remaining state, including
            // _dataPoints and _name through their JsonProperty attributes.
            _showPoints = true;
        }

        // Indicates if this collection has data
        public bool HasData {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _dataPoints.Count > 0;
        }

        // Get time at a depth
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float GetTime(float depth) {
            // Depth must match a stored key exactly as a float, with no interpolation between
            // picks. NaN means no pick, the same signal SetTime uses.
            if (_dataPoints.ContainsKey(depth)) {
                return _dataPoints[depth];
            }

            return float.NaN;
        }

        // Get all the points in a convenient data structure
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IDictionary<float, float> GetArrivalPoints() {
            // This returns a copy, so edits to it do not reach the stored picks. As a plain
            // Dictionary, its enumeration order is not guaranteed to follow depth.
            return _dataPoints.ToDictionary(x => x.Key, x => x.Value);
        }

        // Set time at a depth
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTime(float depth, float time) {
            // A NaN time is the removal signal. Removing an absent depth returns without raising
            // PointsChanged.
            if (float.IsNaN(time)) {
                if (_dataPoints.ContainsKey(depth)) {
                    _dataPoints.Remove(depth);
                }
                else {
                    // Point does not exist already:
                    return;
                }
            }
            else {
                // Writing an unchanged time still raises PointsChanged.
                if (_dataPoints.ContainsKey(depth)) {
                    _dataPoints[depth] = time;
                }
                else {
                    _dataPoints.Add(depth, time);
                }
            }

            PointsChanged?.Invoke(this, EventArgs.Empty);
        }

        // Calculate velocity between this depth and the depth above
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShearWaveVelocityObject GetVelocity(float depth) {
            // Keys ascend by depth. Reversing and skipping to depth yields the pick at depth
            // first, then every shallower pick. With depths 0, 2 and 4, GetVelocity(4) pairs 2
            // with 4.
            IEnumerable<KeyValuePair<float, float>> pointsAbove = _dataPoints?.Reverse()
                .SkipWhile(x => x.Key != depth);

            // Fewer than two means depth is absent or is the shallowest pick, and both cases give
            // an empty pair. With the depths above, GetVelocity(0) and GetVelocity(3) both return
            // Empty.
            if (pointsAbove.Count() < 2) {
                return new ShearWaveVelocityObject(ShearWaveLocation.Empty, ShearWaveLocation.Empty);
            }

            // Skip(1) is the next shallower pick, which starts the interval.
            ShearWaveLocation a = new ShearWaveLocation(
                pointsAbove.Skip(1).First().Key,
                HorizontalOffset,
                pointsAbove.Skip(1).First().Value);

            ShearWaveLocation b = new ShearWaveLocation(depth, HorizontalOffset, pointsAbove.Skip(0).First().Value);

            return new ShearWaveVelocityObject(a, b);
        }

        // Calculate velocities proceding from the top depth to the bottom depth
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<ShearWaveVelocityObject> GetVelocities() {
            List<ShearWaveVelocityObject> velocityObjects = new List<ShearWaveVelocityObject>();
            ShearWaveLocation previousMeasurementLocation = ShearWaveLocation.Empty;

            // There is one result per pick, shallowest first. The first result pairs Empty with
            // the top pick, so depths 2 and 4 give (Empty, 2) and (2, 4). No picks give an empty
            // list.
            foreach (KeyValuePair<float, float> point in _dataPoints) {
                ShearWaveLocation currentMeasurementLocation = new ShearWaveLocation(
                    point.Key,
                    HorizontalOffset,
                    point.Value
                );

                velocityObjects.Add(new ShearWaveVelocityObject(previousMeasurementLocation, currentMeasurementLocation));

                previousMeasurementLocation = currentMeasurementLocation;
            }

            return velocityObjects;
        }
    }
}
