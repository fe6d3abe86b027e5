/*
 * Checks two loaded logs and an output path, then has a newly created stitcher write them into one
 * output file. The presenter supplies the factory, and each Stitch call that passes the null
 * checks asks the factory for a fresh stitcher. That stitcher is then driven through InitLog,
 * FlipTwo and WriteStitch in that order. Problems are shown in a message box and reported by
 * returning false, not by throwing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using LogStitcher;
using LogStitcher.Readers;
// LogStitcher.Readers.FixedIntervalLog is the program's log.
using FixedIntervalLog = DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;

namespace LogStitcher.Presenters
{
    public class FeetLogStitcherWindow
    {
        protected ILogStitcher LogStitcherView;
        /// <summary>
        /// Called once per Stitch call that gets past the null checks, so no stitcher state carries
        /// over between stitches.
        /// </summary>
        protected Func<ILogStitcher> StitchingFileFactory;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeetLogStitcherWindow(Func<ILogStitcher> stitchingFileFactory)
        {
            StitchingFileFactory = stitchingFileFactory;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Stitch(FixedIntervalLog log1, FixedIntervalLog log2, string fileName1, string fileName2, string outputFile, float depthToSubtract)
        {
            // The checks run in order, so when both logs are missing only the log 1 message
            // appears.
            if (fileName1 == null || log1 == null)
            {
                MessageBox.Show("log 1 is null");
                return false;
            }
            else if (fileName2 == null || log2 == null)
            {
                MessageBox.Show("log 2 is null");
                return false;
            }
            else if (string.IsNullOrEmpty(outputFile))
            {
                MessageBox.Show("output file is null");
                return false;
            }

            // The factory runs after the null checks but before the type check, so a type mismatch
            // still creates a stitcher that is then never used.
            LogStitcherView = StitchingFileFactory();

            // Both the log type and the file's column layout must be equal; either difference
            // blocks the whole write and returns false.
            if (log1.LogType == log2.LogType &&
                log1.LogTypeSpecific.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().SequenceEqual(log2.LogTypeSpecific.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP()))
            {
                // InitLog receives only log1's specific type; the check above is what lets it
                // stand for both logs.
                LogStitcherView.InitLog(log1, log2, log1.LogTypeSpecific);
                LogStitcherView.FlipTwo(log1, log2, depthToSubtract);
                LogStitcherView.WriteStitch(log1, log2, fileName1, fileName2, outputFile, depthToSubtract);
                return true;
            }
            else
            {
                MessageBox.Show("Log types or specific types doesn't match");
                return false;
            }
        }
    }
}
