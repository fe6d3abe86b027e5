using System;

namespace DRARENEX
{
	/// <summary>
	/// A log read from a file, with the project header of that file.
	/// </summary>
	public interface NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG : KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
	{
		double Longitude { get; }

		double Latitude { get; }

		DateTime Date { get; }

		string Company { get; }

		string Operator { get; }

		string ProjectID { get; }

		string Client { get; }

		string Location { get; }

		string Version { get; }

		string GetFormattedLatLong();

		/// <summary>The extra data kept in the log's custom-data file (custom columns, SWL, shear-wave picks).</summary>
		IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.MEFNLJEGIJIBPICMBMHPDJHPINCGOGOPNJJG AdditionalData { get; set; }
	}
}
