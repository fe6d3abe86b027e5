/*
 * Finds and opens the time log that goes with a parent log. The parent's type picks the time log
 * type, and the log's directory is scanned for files with the same base name. The first file the
 * version detector accepts for that type is handed to a fresh SwlCheck from the factory, along
 * with the format for that type and the number format. An unmapped type, a missing directory or no
 * accepted file each return null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DRARENEX;
using Fennoro.Log.Data;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Reads the dissipation tests that belong to an HPT-type log: the time log beside the log file
    /// (same name, another extension) whose columns fit a format of the log's time type, read as
    /// SWL cases by Permeability.SwlCheck. A log without such a file has no dissipation log (null).
    /// </summary>
    public class DissipationLogReader : IDissipationLogReader
    {
        /// <summary>
        /// Maps a parent log type to the type its time log must match. A parent type absent from
        /// this map never has a dissipation log.
        /// </summary>
        private static readonly IDictionary<LogType, LogType> TimeLogTypes = new Dictionary<LogType, LogType>
        {
            { LogType.Hpt, LogType.HptDissipation },
            { LogType.HptPermeameter, LogType.HptPermeameterTime },
            { LogType.MipHpt, LogType.MipHptTime },
            { LogType.FFDHpt, LogType.FFDHptTime },
            { LogType.OipHpt, LogType.OipHptTime }
        };

        private readonly ILogVersionDetector versionDetector;

        private readonly FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL logTypes;

        private readonly Func<Permeability.SwlCheck> swlLogFactory;

        public DissipationLogReader(ILogVersionDetector versionDetector, FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL logTypes, Func<Permeability.SwlCheck> swlLogFactory)
        {
            if (versionDetector == null || logTypes == null || swlLogFactory == null)
            {
                // One check covers all three arguments, so the exception names no parameter.
                throw new ArgumentNullException();
            }
            this.versionDetector = versionDetector;
            this.logTypes = logTypes;
            this.swlLogFactory = swlLogFactory;
        }

        public NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK HHDNGPGKIIPCGHCNHAFCAOFEMCHCMDPICLEL(string logPath, FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH parentLog, NumberFormatInfo numberFormat)
        {
            LogType timeType;
            string directory = Path.GetDirectoryName(Path.GetFullPath(logPath));
            if (!TimeLogTypes.TryGetValue(parentLog.LogType, out timeType) || !Directory.Exists(directory))
            {
                return null;
            }
            // Candidates share the base name with any extension, exclude the log itself by
            // case-insensitive full path, and are tried in case-insensitive name order so the pick
            // is repeatable. For Run1.abc and Run1.def beside Run1.xyz, Run1.abc is tested first
            // and kept if the detector gives a non-null result.
            string timeLog = Directory.GetFiles(directory, Path.GetFileNameWithoutExtension(logPath) + ".*")
                .Where(f => !string.Equals(Path.GetFullPath(f), Path.GetFullPath(logPath), StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => f, StringComparer.OrdinalIgnoreCase)
                .FirstOrDefault(f => versionDetector.BAJBIENKIBPPOHNPPLCFEGFBELIENBGFDOHL(f, timeType, hasHeaders => 0) != null);
            if (timeLog == null)
            {
                return null;
            }
            return (NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK)swlLogFactory().Initialize(parentLog, timeLog, logTypes.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[timeType], numberFormat);
        }
    }
}
