using System;
using System.Collections.Generic;
using Fennoro.Log.Data;

namespace RatioHpt.Logs
{
    /// <summary>
    /// Base of the logs the combiner builds: the table comes from the factory, rows are added
    /// through metaDataParser, and Save takes over the type and layout of another log.
    /// </summary>
    public class LogFile : ILogFile
    {
        protected readonly MetaDataParser metaDataParser;

        public LogFile(Func<ILogFile, DataTable> dataTableFactory)
        {
            DataTable = dataTableFactory(this);
            metaDataParser = new MetaDataParser(DataTable);
        }

        public string FilePath { get; set; }
        public LogType LogType { get; set; }
        public LogFileDefinition LogTypeSpecific { get; set; }
        public DataTable DataTable { get; }

        public void Save(LogFileData data)
        {
            LogType = data.LogType;
            LogTypeSpecific = data.Definition;
            FilePath = data.FilePath;
        }
    }

    /// <summary>
    /// Reads rows of values into a log's table, one row per call.
    /// </summary>
    public class MetaDataParser
    {
        private readonly DataTable table;

        public MetaDataParser(DataTable table)
        {
            this.table = table;
        }

        public void ReadMetaData(IEnumerable<float> rowValues)
        {
            table.Add(new DataRow(rowValues));
        }
    }
}
