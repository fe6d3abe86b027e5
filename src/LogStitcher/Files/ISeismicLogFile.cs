/*
 * Sets itself up from two logs and a backup, then removes mono and strike anomalies from them,
 * each removal taking its own increment.
 */
using LogStitcher.Logs;
using System;

namespace LogStitcher.Files
{
    public interface ISeismicLogFile
    {
        void InitLog( ILog Log1, ILog Log2, IBackupData BackupLog );
        void EliminateMono(ILog Log1, ILog Log2, String MipResponseSource, String AModeRSP, String BModeRSP, float Increment);
        void EliminateStrikeAnomaly(ILog Log1, ILog Log2, float Increment);
    }
}
