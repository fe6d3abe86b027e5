// LogStitcher.Readers.FixedIntervalLog is the program's log.
using FixedIntervalLog = DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;

namespace LogStitcher.Readers
{
    /// <summary>
    /// Writes one stitched log: set up from the two logs, split at a depth, then written.
    /// </summary>
    public interface ILogStitcher
    {
        void InitLog(FixedIntervalLog log1, FixedIntervalLog log2, DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logTypeSpecific);
        void FlipTwo(FixedIntervalLog log1, FixedIntervalLog log2, float depth);
        void WriteStitch(FixedIntervalLog log1, FixedIntervalLog log2, string fileName1, string fileName2, string outputFile, float depth);
    }
}
