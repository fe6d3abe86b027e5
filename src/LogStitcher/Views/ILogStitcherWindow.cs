using LogStitcher.Files;

namespace LogStitcher.Views
{
    /// <summary>
    /// The stitch window: the two logs, the output path, the commands it raises, and the depth of
    /// the split marker the user placed.
    /// </summary>
    public interface ILogStitcherWindow : ILogFileBase
    {
        float Depth { get; }
    }
}
