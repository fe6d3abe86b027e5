using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
// LogStitcher.Readers.FixedIntervalLog is the program's log.
using FixedIntervalLog = DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;

namespace LogStitcher.Readers
{
    /// <summary>
    /// Writes a stitched log in the text layout of log 1's file: its header lines, the data lines
    /// of log 1 down to the split depth, the data lines of log 2 below it, then log 1's closing
    /// lines. The split is decided on the loaded rows (column 0 is depth), as the stitch window's
    /// preview draws it: a row at the split depth comes from log 1 only.
    /// </summary>
    public class StitchingFile : ILogStitcher
    {
        private List<bool> takeFromLog1 = new List<bool>();
        private List<bool> takeFromLog2 = new List<bool>();

        public void InitLog(FixedIntervalLog log1, FixedIntervalLog log2, DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logTypeSpecific)
        {
            takeFromLog1 = new List<bool>();
            takeFromLog2 = new List<bool>();
        }

        public void FlipTwo(FixedIntervalLog log1, FixedIntervalLog log2, float depth)
        {
            takeFromLog1 = log1.DataTable.Select(row => row[0] <= depth).ToList();
            takeFromLog2 = log2.DataTable.Select(row => row[0] > depth).ToList();
        }

        public void WriteStitch(FixedIntervalLog log1, FixedIntervalLog log2, string fileName1, string fileName2, string outputFile, float depth)
        {
            string[] lines1 = File.ReadAllLines(fileName1);
            string[] lines2 = File.ReadAllLines(fileName2);
            List<int> data1 = DataLines(lines1, takeFromLog1.Count, fileName1);
            List<int> data2 = DataLines(lines2, takeFromLog2.Count, fileName2);

            using (StreamWriter writer = new StreamWriter(outputFile))
            {
                int first = data1.Count > 0 ? data1[0] : lines1.Length;
                int last = data1.Count > 0 ? data1[data1.Count - 1] : lines1.Length - 1;
                for (int i = 0; i < first; i++)
                {
                    writer.WriteLine(lines1[i]);
                }
                for (int i = 0; i < data1.Count; i++)
                {
                    if (takeFromLog1[i])
                    {
                        writer.WriteLine(lines1[data1[i]]);
                    }
                }
                for (int i = 0; i < data2.Count; i++)
                {
                    if (takeFromLog2[i])
                    {
                        writer.WriteLine(lines2[data2[i]]);
                    }
                }
                for (int i = last + 1; i < lines1.Length; i++)
                {
                    writer.WriteLine(lines1[i]);
                }
            }
        }

        /// <summary>
        /// The indexes of the lines that start with a number, one per loaded row.
        /// </summary>
        private static List<int> DataLines(string[] lines, int rowCount, string fileName)
        {
            List<int> data = new List<int>();
            for (int i = 0; i < lines.Length; i++)
            {
                string first = lines[i].Split(new[] { '\t', ' ', ',', ';' }, System.StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();
                if (first != null && (float.TryParse(first, NumberStyles.Float, CultureInfo.InvariantCulture, out _) || float.TryParse(first, NumberStyles.Float, CultureInfo.CurrentCulture, out _)))
                {
                    data.Add(i);
                }
            }
            if (data.Count != rowCount)
            {
                throw new InvalidDataException(string.Format("{0} has {1} data lines but its log has {2} rows.", fileName, data.Count, rowCount));
            }
            return data;
        }
    }
}
