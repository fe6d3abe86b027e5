namespace Fennoro.Apps.DisplayLog
{
    /// <summary>
    /// The log file a request of the recent-logs panel is about (the left panel's request
    /// arguments, with the path under its readable name).
    /// </summary>
    public class LogEventArgs : PEIENCENAELBKPMGCDGJOGMHEHCKGGLMMDBK.IJJMKGPBBAEOKIHFAIFELDIJEIECHLGKIADH
    {
        public LogEventArgs(string path)
            : base(path)
        {
        }

        public string FilePath
        {
            get { return DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK; }
        }
    }
}
