// LogStitcher.Logs.ILog is the program's log.
using ILog = DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;
using System;

namespace LogStitcher.Files
{
    /// <summary>
    /// Unlike ILogFile, its log properties use the ILog alias declared above, and it takes its
    /// browse command and stitch runner as settable collaborators.
    /// </summary>
    public interface ILogFileBase
    {
        void Show();
        String OutputPath { get; set; }
        ILog Log1Data { get; set; }
        ILog Log2Data { get; set; }
        IFileBrowseCommand FileBrowseCommand { get; set; }
        IStitchRunner StitchRunner { get; set; }
    }
}
