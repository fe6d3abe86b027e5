namespace LogStitching
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    public class LogStitcher
    {
        /// <summary>
        /// Replaced by each Stitch call that passes the null checks.
        /// </summary>
        protected StitchingFile
            stitchingFile;

        
        protected Func<StitchingFile>
            createStitchingFile;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LogStitcher(Func<StitchingFile> stitchingFileFactory)
        {
            // Module initialization runs on every construction, before the factory is stored.
            ModuleInitializer.Instance.Initialize();
            createStitchingFile = stitchingFileFactory;
        }

        /// <summary>
        /// Returns true only when no argument is null and both logs match in LogType and specific
        /// kind; each failure shows a message box and returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Stitch(
            LogFiles.LogFile first,
            LogFiles.LogFile second,
            string outputPath)
        {

            // Checked in the order first, second, outputPath, so only the first null one is
            // reported.
            if (first == null)
            {
                System.Windows.Forms.
                    MessageBox.Show(StringTable.Strings.Get(930));
                return false;
            }
            if (second == null)
            {
                System.Windows.Forms.
                    MessageBox.Show(StringTable.Strings.Get(1012));
                return false;
            }
            if (outputPath == null)
            {
                System.Windows.Forms.
                    MessageBox.Show
                    (StringTable.Strings.Get(1096));
                return false;
            }
            // Created before the compatibility check, so a mismatch still replaces the previous
            // stitching file.
            stitchingFile =
            createStitchingFile();
            if (first.LogType == second.LogType && 
                first.LogTypeSpecific.GetKind()==
second.LogTypeSpecific.GetKind())
            {
                // Initialization, entry copying and writing run in this order on one stitching
                // file, using the first log's specific data.
                stitchingFile.InitLog(first, second, first.LogTypeSpecific);
                stitchingFile.CopyEntries(first, second);
                stitchingFile.Write(first, second, outputPath);
                return true;
            }

                System.Windows.Forms.
                    MessageBox.Show(StringTable.Strings.Get(1190));


            return false;
        }
    }
}
