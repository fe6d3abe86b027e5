namespace Fennoro.Log.Data.CustomDataSets {
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// A user-defined data column stored with a log: its title, its unit text and its points.
    /// </summary>
    public class CustomColumnObject {
        [JsonConstructor]
        public CustomColumnObject(string title, string units) {
            Title = title;
            Units = units;
            Points = new List<CustomColumnPoints>();
        }

        public string Title { get; set; }

        public string Units { get; set; }

        public List<CustomColumnPoints> Points { get; set; }

        /// <summary>The title with its units: the key the column is stored and listed under.</summary>
        [JsonIgnore]
        public string FullTitle {
            get { return Title + " " + Units; }
        }
    }

    /// <summary>
    /// One point of a custom column: its depth in feet and in metres, and its value.
    /// </summary>
    public class CustomColumnPoints {
        [JsonConstructor]
        public CustomColumnPoints(float englishDepth, float metricDepth, float value) {
            EnglishDepth = englishDepth;
            MetricDepth = metricDepth;
            Value = value;
        }

        public float EnglishDepth { get; set; }

        public float MetricDepth { get; set; }

        public float Value { get; set; }
    }

    /// <summary>
    /// The elevation data of a log: the draft and the elevation at the tip.
    /// </summary>
    public class CustomElevationObject {
        [JsonConstructor]
        public CustomElevationObject(float draft, float elevationTip) {
            Draft = draft;
            ElevationTip = elevationTip;
        }

        public float Draft { get; set; }

        public float ElevationTip { get; set; }
    }
}
