/*
 * Extends the base log file contract with one read-only depth.
 */
namespace LogStitcher.Files
{
    public interface IDepthLogFile : ILogFileBase
    {
        float Depth { get; }

    }
}
