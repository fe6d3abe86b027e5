using System.IO;
using System.Linq;

namespace RatioHpt.Logs
{
    /// <summary>
    /// Writes one log as tab-delimited text: a header line of column names and units, then rows.
    /// </summary>
    public class LogFileWriter
    {
        public ILogFile Source { get; private set; }

        /// <summary>
        /// Binds the writer to the given log and returns it.
        /// </summary>
        public LogFileWriter CreateNewForOther(ILogFile log)
        {
            Source = log;
            return this;
        }

        public void WriteToTextStream(StreamWriter writer)
        {
            var columns = Source.LogTypeSpecific.GetColumns();
            writer.WriteLine(string.Join("\t", Source.LogTypeSpecific.GetLogFileColumns()
                .Select(c => string.Format("{0} ({1})", columns[c].Name, columns[c].NativeUnit))));
        }
    }

    /// <summary>
    /// Writes the rows of a writer's log: each value followed by a tab, one row a line, with
    /// offset added to the first (depth) column.
    /// </summary>
    public static class LogCalculator
    {
        public static void WriteLogData(LogFileWriter log, StreamWriter writer, float offset)
        {
            WriteRows(log, writer, offset, 0, int.MaxValue);
        }

        /// <summary>
        /// The main part holds the columns before the layout's SplitColumn; the second part holds
        /// the depth column and the columns from SplitColumn on.
        /// </summary>
        public static void WriteSplitLogData(LogFileWriter log, StreamWriter writer, float offset, bool secondPart)
        {
            int split = log.Source.LogTypeSpecific.SplitColumn;
            if (secondPart)
            {
                WriteRows(log, writer, offset, split > 0 ? split : int.MaxValue, int.MaxValue);
            }
            else
            {
                WriteRows(log, writer, offset, 0, split > 0 ? split : int.MaxValue);
            }
        }

        private static void WriteRows(LogFileWriter log, StreamWriter writer, float offset, int from, int to)
        {
            foreach (DataRow row in log.Source.DataTable)
            {
                var values = row.ToList();
                for (int i = 0; i < values.Count; i++)
                {
                    if (i == 0 || (i >= from && i < to))
                    {
                        writer.Write(i == 0 ? values[i] + offset : values[i]);
                        writer.Write('\t');
                    }
                }
                writer.WriteLine();
            }
        }
    }
}
