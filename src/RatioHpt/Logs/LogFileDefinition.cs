using System.Collections.Generic;
using System.Linq;
using Fennoro.Log.Data;

namespace RatioHpt.Logs
{
    /// <summary>
    /// The column layout of a log file. Columns from SplitColumn on go to the companion file when
    /// a collection is written split; 0 keeps every column in the main file.
    /// </summary>
    public class LogFileDefinition
    {
        private readonly List<LogFileColumn> columns;

        public LogFileDefinition(IEnumerable<LogFileColumn> fileColumns, int splitColumn = 0)
        {
            columns = fileColumns.ToList();
            SplitColumn = splitColumn;
        }

        public int SplitColumn { get; }

        public IList<ColumnType> GetLogFileColumns() => columns.Select(c => c.ColumnType).ToList();

        public IDictionary<ColumnType, LogFileColumn> GetColumns() => columns.ToDictionary(c => c.ColumnType);
    }

    /// <summary>
    /// One file column: its quantity, header name and native and metric units.
    /// </summary>
    public class LogFileColumn
    {
        private readonly float metricPerNative;

        public LogFileColumn(ColumnType columnType, string name, string nativeUnit, string metricUnit, float metricPerNative)
        {
            ColumnType = columnType;
            Name = name;
            NativeUnit = nativeUnit;
            MetricUnit = metricUnit;
            this.metricPerNative = metricPerNative;
        }

        public ColumnType ColumnType { get; }
        public string Name { get; }
        public string NativeUnit { get; }
        public string MetricUnit { get; }

        /// <summary>
        /// A new converter starts in the native unit.
        /// </summary>
        public MetricToNativeConverter GetConverter() => new MetricToNativeConverter(NativeUnit, MetricUnit, metricPerNative);
    }

    /// <summary>
    /// Converts a column's native values into its CurrentUnit (native or metric).
    /// </summary>
    public class MetricToNativeConverter
    {
        private readonly string metricUnit;
        private readonly float metricPerNative;

        public MetricToNativeConverter(string nativeUnit, string metricUnit, float metricPerNative)
        {
            CurrentUnit = nativeUnit;
            this.metricUnit = metricUnit;
            this.metricPerNative = metricPerNative;
        }

        public string CurrentUnit { get; set; }

        public double ConvertFromNative(float value) => CurrentUnit == metricUnit ? (double)value * metricPerNative : value;
    }
}
