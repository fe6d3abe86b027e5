using Fennoro.Log.Data;
using DRARENEX;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;

namespace LogReaders
{
    /// <summary>
    /// Finds the layout (format version) of a log file of a known type from its columns, as the
    /// log reader needs it before the log object reads the rows.
    /// </summary>
    public static class LogFileParser
    {
        /// <summary>
        /// Returns the format whose column count matches the file, or null when none does.
        /// </summary>
        public static GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI Parse(ILogVersionDetector versionDetector, string filePath, LogType logType)
        {
            return versionDetector.BAJBIENKIBPPOHNPPLCFEGFBELIENBGFDOHL(filePath, logType, hasHeaders => 0);
        }
    }
}
