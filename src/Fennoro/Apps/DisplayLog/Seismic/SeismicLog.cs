using System.Collections.Generic;
using Fennoro.Log.Data;
using Fennoro.Log.Data.Seismic;

namespace Fennoro.Apps.DisplayLog.Seismic
{
    /// <summary>
    /// A shear-wave log as its printout reads it: the log (its arrival lines and document fields)
    /// with the column table its depth and velocity converters come from.
    /// </summary>
    public class SeismicLog
    {
        public SeismicLog(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP log, DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columns)
        {
            Log = log;
            Columns = columns;
        }

        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP Log { get; private set; }

        public DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB Columns { get; private set; }

        public IDictionary<ColumnType, DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ> GetColumns()
        {
            return Columns.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG();
        }

        public ShearWaveArrivalSeriesCollection ArrivalSeriesCollection
        {
            get { return Log.ArrivalSeriesCollection; }
        }

        /// <summary>What a printout of the log prints, and for which arrival line (kept by the print document).</summary>
        internal interface Preferences : BJPBFBPLOFHDKGNLBAFAICANKAFGJHNJBIOP.IShearWavePrintOptions
        {
        }
    }
}
