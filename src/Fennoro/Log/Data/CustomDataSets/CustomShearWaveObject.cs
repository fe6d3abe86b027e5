namespace Fennoro.Log.Data.CustomDataSets {
    using System.Collections.Generic;
    using System.Linq;
    using Fennoro.Log.Data.Seismic;
    using Newtonsoft.Json;

    /// <summary>
    /// The shear-wave arrival pick sets stored with a log, by name, with the one loaded by default.
    /// </summary>
    public class CustomShearWaveObject {
        [JsonConstructor]
        public CustomShearWaveObject(string defaultDataSet, Dictionary<string, ShearWaveDataSet> shearWaveDataSets) {
            DefaultDataSet = defaultDataSet;
            ShearWaveDataSets = shearWaveDataSets ?? new Dictionary<string, ShearWaveDataSet>();
        }

        public string DefaultDataSet { get; set; }

        public Dictionary<string, ShearWaveDataSet> ShearWaveDataSets { get; set; }
    }

    /// <summary>
    /// A saved set of arrival pick series and the channel they were picked on.
    /// </summary>
    public class ShearWaveDataSet {
        public ShearWaveDataSet(ShearWaveArrivalSeriesCollection collection, int channel)
            : this(collection.ToList(), channel) {
        }

        [JsonConstructor]
        private ShearWaveDataSet(List<ShearWaveArrivalPointCollection> dataLines, int channel) {
            DataLines = dataLines;
            Channel = channel;
        }

        public int Channel { get; set; }

        public List<ShearWaveArrivalPointCollection> DataLines { get; set; }
    }
}
