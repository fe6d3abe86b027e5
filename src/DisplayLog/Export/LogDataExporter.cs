/*
 * Lets the user export the average of several logs as a zipped text file. A save dialog repeats
 * until the user picks a file name that does not yet exist. Each cell of the output is the mean,
 * across all logs, of the value at that row and column. Logs without that column, and NaN values,
 * are left out of the mean. A header and the rows are written to a file in the temp directory,
 * which is then zipped beside the chosen name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Fennoro.Log.Data;

namespace DisplayLog.Export
{
    /// <summary>
    /// Provides methods that assist in exchanging data with a log file.
    /// </summary>
    internal class LogDataExporter
    {
        #region Function: SaveAveragedLogData

        /// <summary>
        /// Saves the averaged data of the logs to a compressed file.
        /// </summary>
        /// <param name="logData">The data of one or more logs.</param>
        /// <param name="initialDirectory">The starting directory.</param>
        /// <returns><see langword="true" /> if the data is saved; <see langword="false"
        /// />
        /// otherwise.</returns>
        public static bool SaveAveragedLogData(List<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> logData, string initialDirectory)
        {
            // With no logs, the method returns before any dialog opens.
            if (logData.Count <= 0)
            {
                return false;
            }

            bool showWarning = false;
            string fileName = string.Empty;

            // The dialog's own overwrite prompt is off, so this loop makes the existence check
            // instead. Cancelling the dialog at any pass returns false.
            while (fileName == string.Empty || File.Exists(fileName))
            {
                // On the first pass the file name is still empty, so no warning is shown.
                if (showWarning)
                {
                    // File exists, show warning.
                    MessageBox.Show(
                        EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(44440),
                        EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(44558),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
                else
                {
                    // Don't show warning the first time.
                    showWarning = true;
                }

                using (SaveFileDialog dialog = new SaveFileDialog
                {
                    InitialDirectory = initialDirectory,
                    Filter = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(44586),
                    OverwritePrompt = false
                })
                {
                    // Show save dialog.
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }

                    fileName = dialog.FileName;
                }
            }

            // Save the data file in the temp directory.
            string tempPath = Path.ChangeExtension(Path.Combine(Path.GetTempPath(), Path.GetFileName(fileName)), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(44612));
            // The shortest log sets the row count, so every row index is valid in every log. For
            // example, logs with 120 and 100 records give 100 rows.
            int recordCount = logData.Select(x => x.DataTable.Count).Min(); // Get smallest record count.

            // This check and the column check below run after the user has chosen a name, so a
            // false result here leaves nothing written.
            if (recordCount <= 0)
            {
                return false;
            }

            int columnCount = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.MOIDJDDPAIKGMOKIBMAKOAPCLBPJBFEHFAMH.PCLNNFKLGLBLNBHCBBKJCFKAGFIBIEGNJBGB().NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count; // Get enabled column count.

            if (columnCount <= 0)
            {
                return false;
            }

            // Write file.
            using (StreamWriter writer = new StreamWriter(tempPath))
            {
                bool first = true;// First column flag.

                // The header walks the same column collection whose count sets the width of each
                // data row.
                foreach (ColumnType column in IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.MOIDJDDPAIKGMOKIBMAKOAPCLBPJBFEHFAMH.PCLNNFKLGLBLNBHCBBKJCFKAGFIBIEGNJBGB().NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP())
                {
                    if (first)
                    {
                        first = false;
                    }
                    else
                    {
                        writer.Write(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(44624));
                    }

                    writer.Write(column.ToString());
                }

                for (int row = 0; row < recordCount; row++)
                {
                    // Each row starts a new line, which ends the header or the previous row, so
                    // the file has no trailing newline.
                    writer.WriteLine();

                    for (int col = 0; col < columnCount; col++)
                    {
                        if (col != 0)
                        {
                            writer.Write(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(44630));
                        }

                        // A log whose first record has no more than col values gives NaN, and NaN
                        // values are then dropped. For example, values 2, 4 and NaN average to 3.
                        // If every log is dropped, NaN is written.
                        IEnumerable<float> values = logData.Select(x => x.DataTable[0].Values.Count <= col ? float.NaN : x.DataTable[row][col]).Where(x => !float.IsNaN(x));
                        writer.Write(values.Count() > 0 ? values.Average() : float.NaN);
                        writer.Flush();
                    }
                }
            }

            // Save the zip file in the same directory.
            string zipPath = Path.ChangeExtension(fileName, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(44636));

            // The archive takes the chosen file name with its extension changed. FileMode.Create
            // overwrites an existing archive.
            using (FileStream stream = new FileStream(zipPath, FileMode.Create, FileAccess.Write, FileShare.Write))
            {
                using (ZipFile zip = new ZipFile())
                {
                    // The empty directory path puts the temp file at the root of the archive.
                    zip.AddFile(tempPath, string.Empty);
                    zip.Save(stream);
                }
            }

            return true;
        }

        #endregion
    }
}
