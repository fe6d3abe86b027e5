using System;
using System.Collections.Generic;
using RatioHpt.Logs;

namespace RatioHpt.LogTypes
{
    /// <summary>
    /// The dissipation tests of a run: Cases[i][j] is test j at position i, each a log of its own.
    /// </summary>
    public class DissipationLog
    {
        public DissipationLog(LogFileDefinition definition, IList<IList<ILogFile>> cases)
        {
            LogTypeSpecific = definition;
            Cases = cases;
        }

        public LogFileDefinition LogTypeSpecific { get; }
        public IList<IList<ILogFile>> Cases { get; }
    }

    /// <summary>
    /// An HPT run with its dissipation tests (null when the run has none).
    /// </summary>
    public class RPMSweepData : LogFile
    {
        public RPMSweepData(Func<ILogFile, DataTable> dataTableFactory) : base(dataTableFactory)
        {
        }

        public DissipationLog DissipationLog { get; set; }
    }

    /// <summary>
    /// A MIP-HPT run: an HPT run whose dissipation file is written the MIP-HPT way.
    /// </summary>
    public class OverpressurizedPortSweepLog : RPMSweepData
    {
        public OverpressurizedPortSweepLog(Func<ILogFile, DataTable> dataTableFactory) : base(dataTableFactory)
        {
        }
    }

    /// <summary>
    /// A collection log whose columns are written split over the log and a companion .txt file.
    /// </summary>
    public class GEOSCollection : LogFile
    {
        public GEOSCollection(Func<ILogFile, DataTable> dataTableFactory) : base(dataTableFactory)
        {
        }
    }

    /// <summary>
    /// An optical log; its archive holds image entries that are carried into the combined zip.
    /// </summary>
    public class Optical : LogFile
    {
        public Optical(Func<ILogFile, DataTable> dataTableFactory) : base(dataTableFactory)
        {
        }
    }
}
