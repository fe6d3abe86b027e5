/*
 * A log built from two source logs and a backup, with ISeismicLogFile's cleanup steps but no
 * increment.
 */
using LogStitcher.Logs;
using System;

namespace LogStitcher.Files
{
    public interface IStitchedSeismicLog : ILog
    {
        void InitLog( ILog Log1, ILog Log2, IBackupData BackupLog );
        void EliminateMono(ILog Log1, ILog Log2, String MipResponseSource);
        void EliminateStrikeAnomaly(ILog Log1, ILog Log2);
    }
}
