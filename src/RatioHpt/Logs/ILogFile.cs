using Fennoro.Log.Data;

namespace RatioHpt.Logs
{
    /// <summary>
    /// A log read from (or made for) one file: its type, its column layout and its rows.
    /// </summary>
    public interface ILogFile
    {
        string FilePath { get; }
        LogType LogType { get; }
        LogFileDefinition LogTypeSpecific { get; }
        DataTable DataTable { get; }
    }

    /// <summary>
    /// Combines a converted run and a before run of one log into this log and writes it out.
    /// </summary>
    public interface ILogCombiner
    {
        void InitLog(ILogFile beforeLog, ILogFile secondLog, LogFileData convertedLog);
        void OffsetCellValues(ILogFile convertedLog, ILogFile beforeLog);
        void CombineToLogFile(ILogFile convertedLog, ILogFile beforeLog, string outputLogFile);
    }

    /// <summary>
    /// What a log takes over when it is saved as another: type, column layout and file path.
    /// </summary>
    public class LogFileData
    {
        public LogFileData(LogType logType, LogFileDefinition definition, string filePath)
        {
            LogType = logType;
            Definition = definition;
            FilePath = filePath;
        }

        public LogType LogType { get; }
        public LogFileDefinition Definition { get; }
        public string FilePath { get; }
    }
}
