/*
 * Marked as a WCF service contract for a seismic log that enumerates
 * LNDKEODGABCBCBCPBLGLOMHLNOANMLJCKBEJ entries and carries header fields, filter settings and
 * read-only X, Y and Z offsets. Entries are reached by float depth or by int index, and adding a
 * StrikeDirection to either lookup gives a single ISeismicRecord instead.
 */
using System;

namespace EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP
{
    using System.Collections.Generic;
    using System.ServiceModel;
    using Fennoro.Log.Data.Seismic;

    [ServiceContract]
    public interface ISeismicLog : IEnumerable<LNDKEODGABCBCBCPBLGLOMHLNOANMLJCKBEJ>
    {
        string FileName { get; }

        string Client { get; }

        string ProjectLocation { get; set; }

        string ProjectId { get; set; }

        string Operator { get; set; }

        string Company { get; set; }

        System.DateTime Date { get; set; }

        bool Filter { get; set; }

        int FilterFrequencyCutoff { get; set; }

        float OffsetX { get; }

        float OffsetY { get; }

        float OffsetZ { get; }


        ISeismicRecord First { get; }

        IEnumerable<float> Depths { get; }

        LNDKEODGABCBCBCPBLGLOMHLNOANMLJCKBEJ this[float depth] { get; }

        ISeismicRecord this[float depth, StrikeDirection direction] { get; }

        LNDKEODGABCBCBCPBLGLOMHLNOANMLJCKBEJ this[int index] { get; }

        ISeismicRecord this[int index, StrikeDirection direction] { get; }


        /// <summary>
        /// When the caller omits separateFiles, it defaults to true, as it does for both export
        /// methods.
        /// </summary>
        void ExportToGeoFileFormat(string fileName, bool separateFiles = true);

        void ExportToSpasFileFormat(string fileName, bool separateFiles = true);
    }
}
