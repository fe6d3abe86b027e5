using System.Collections.Generic;
using Fennoro.Log.Data.CustomDataSets;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The extra data a log keeps in its custom-data file: user columns, SWL picks, manual SWL
    /// nodes and shear-wave arrivals.
    /// </summary>
    public interface MEFNLJEGIJIBPICMBMHPDJHPINCGOGOPNJJG
    {
        IDictionary<string, CustomColumnObject> CustomColumns { get; }
        SwlDataSet LoadSwlDataSet(bool askBeforeLoading, bool askForSetName);
        void SaveSwlDataSet(SwlDataSet data);
        IList<ManualSwlData> LoadManualSwlDataSet(bool askBeforeLoading, bool askForSetName);
        void SaveManualSwlDataSet(IList<ManualSwlData> set);
        ShearWaveDataSet LoadShearWaveDataSet(bool askBeforeLoading, bool askForSetName);
        void SaveShearWaveDataSet(ShearWaveDataSet set);
    }
}
