using Fennoro.Log.Data.CustomDataSets;

namespace Fennoro.Apps.DisplayLog.Interfaces
{
	/// <summary>
	/// The extra data sets kept inside one zipped log file (the log's AdditionalData), with the
	/// file they belong to and the write back into it.
	/// </summary>
	public interface ICustomDataObject : IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.MEFNLJEGIJIBPICMBMHPDJHPINCGOGOPNJJG
	{
		new System.Collections.Generic.IDictionary<string, CustomColumnObject> CustomColumns { get; set; }
		string FilePath { get; set; }
		CustomElevationObject Elevation { get; set; }
		CustomSwlObject Swl { get; set; }
		CustomShearWaveObject ShearWave { get; set; }
		void WriteToFile();
	}
}
