/*
 * Holds the editable settings for filtering log data: project and job text, a file path, a depth
 * window with an offset and increment, and flags for following new data and autoscaling.
 */
using System;

namespace LogStitcher.Data
{
    public interface IFilterDataConfiguration
    {
        String FilePath { get; set; }
        String Client { get; set; }
        String ProjectLocation { get; set; }
        String ProjectId { get; set; }
        String Operator { get; set; }
        String Company { get; set; }
        String Rig { get; set; }
        String Notes { get; set; }
        float StartDepth { get; set; }
        float EndDepth { get; set; }
        float DepthOffset { get; set; }

        float Increment { get; set; }
        bool NewDataFollow { get; set; }
        bool AutoScale { get; set; }
    }
}
