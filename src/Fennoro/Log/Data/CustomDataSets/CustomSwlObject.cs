namespace Fennoro.Log.Data.CustomDataSets {
    using System.Collections.Generic;
    using Newtonsoft.Json;

    /// <summary>
    /// The static water level data sets stored with a log, by name: those taken from dissipation
    /// tests and those entered by hand, each with the name of the one loaded by default.
    /// </summary>
    public class CustomSwlObject {
        [JsonConstructor]
        public CustomSwlObject(string defaultDissipationTestSwlDataSet, string defaultManualSwlDataSet,
            Dictionary<string, SwlDataSet> dissipationTestDataSets, Dictionary<string, IList<ManualSwlData>> manualDataSets) {
            DefaultDissipationTestSwlDataSet = defaultDissipationTestSwlDataSet;
            DefaultManualSwlDataSet = defaultManualSwlDataSet;
            DissipationTestDataSets = dissipationTestDataSets ?? new Dictionary<string, SwlDataSet>();
            ManualDataSets = manualDataSets ?? new Dictionary<string, IList<ManualSwlData>>();
        }

        public string DefaultDissipationTestSwlDataSet { get; set; }

        public string DefaultManualSwlDataSet { get; set; }

        public Dictionary<string, SwlDataSet> DissipationTestDataSets { get; set; }

        public Dictionary<string, IList<ManualSwlData>> ManualDataSets { get; set; }
    }

    /// <summary>
    /// Static water levels picked on dissipation tests: for each test, the picked point index per
    /// case and its level.
    /// </summary>
    public class SwlDataSet {
        [JsonConstructor]
        public SwlDataSet(Dictionary<int, IDictionary<int, float>> dataPoints) {
            DataPoints = dataPoints ?? new Dictionary<int, IDictionary<int, float>>();
        }

        public Dictionary<int, IDictionary<int, float>> DataPoints { get; set; }

        /// <summary>Stores the point's level under its row and column (replacing one stored there).</summary>
        public void Add(Fennoro.Log.Data.Dissipation.DissipationTestPoint point) {
            IDictionary<int, float> row;
            if (!DataPoints.TryGetValue(point.Row, out row)) {
                row = new Dictionary<int, float>();
                DataPoints[point.Row] = row;
            }
            row[point.Col] = point.Depth;
        }
    }

    /// <summary>
    /// A static water level entered by hand at a depth.
    /// </summary>
    public class ManualSwlData {
        [JsonConstructor]
        public ManualSwlData(float depth, float value) {
            Depth = depth;
            Value = value;
        }

        public float Depth { get; set; }

        public float Value { get; set; }
    }
}
