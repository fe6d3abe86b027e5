/*
 * Exercises the merge of a converted HPT sweep run with the run recorded before it. Each test
 * builds both runs in memory over one four-column layout, prepares a ZipLogFile and writes the
 * result with CombineToLogFile. Runs with plain paths yield a tab-separated table plus a joined
 * .txt side file. Runs whose paths are zip archives yield one .zip holding the table and the
 * joined text. Every instance works in its own temporary directory, which Dispose deletes with its
 * contents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Fennoro.Log.Data;
using Ionic.Zip;
using RatioHpt.Extensions;
using RatioHpt.Logs;
using RatioHpt.LogTypes;
using Xunit;

namespace Viewer.Tests
{
    public class LogMergeTests : IDisposable
    {
        /// <summary>
        /// Created when the instance is built; the random name keeps this run's files apart from
        /// any other.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        /// <summary>
        /// Shared by both runs and the merge. Depth converts between its ft and m units by 0.3048,
        /// every other column by 1.
        /// </summary>
        private static readonly LogFileDefinition Layout = new LogFileDefinition(new[]
        {
            new LogFileColumn(ColumnType.Depth, "Depth", "ft", "m", 0.3048f),
            new LogFileColumn(ColumnType.MIPPressureAvg, "RPM", "rpm", "rpm", 1f),
            new LogFileColumn(ColumnType.DissipationMotorSpeed, "Motor", "rpm", "rpm", 1f),
            new LogFileColumn(ColumnType.MeanValveState, "Valve", "", "", 1f),
        });

        public void Dispose() => Directory.Delete(dir, true);

        /// <summary>
        /// Only FilePath is set and no file is written here, so a test that needs an archive or
        /// side file at that path creates it itself. Each row array follows the layout's four
        /// columns.
        /// </summary>
        private RPMSweepData Run(string file, params float[][] rows)
        {
            var log = new RPMSweepData(l => new DataTable()) { FilePath = Path.Combine(dir, file), LogType = LogType.Hpt, LogTypeSpecific = Layout };
            foreach (var r in rows) log.DataTable.Add(new DataRow(r));
            return log;
        }

        /// <summary>
        /// Every test prepares the merge this way: InitLog takes the before run first and the
        /// converted run second, OffsetCellValues takes them the other way round, and only then is
        /// CombineToLogFile called.
        /// </summary>
        private ZipLogFile Merge(RPMSweepData converted, RPMSweepData before)
        {
            var merged = new ZipLogFile(l => new DataTable(), () => new LogFileWriter(), Layout);
            merged.InitLog(before, converted, new LogFileData(LogType.Hpt, Layout, null));
            merged.OffsetCellValues(converted, before);
            return merged;
        }

        /// <summary>
        /// Drops the first line as a header, splits the rest on tabs with empty fields removed, and
        /// parses each value in the current culture.
        /// </summary>
        private static float[][] Rows(string path) =>
            File.ReadAllLines(path).Skip(1).Select(l => l.Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries).Select(float.Parse).ToArray()).ToArray();

        [Fact]
        public void NonAxialBeforeRunContinuesTheConvertedRunAndTextSideFilesAreJoined()
        {
            // The last converted row has no valve state, so the before run continues at RPM 2.
            var converted = Run("run.hpt", new[] { 0f, 1f, 10f, 1f }, new[] { 1f, 2f, 20f, 1f }, new[] { 2f, 3f, 30f, float.NaN });
            var before = Run("before.hpt", new[] { 0f, 0f, 5f, 1f }, new[] { 1f, 1f, 6f, 1f }, new[] { 2f, 2f, 7f, 1f });
            // Only the converted run gets a side file. before.txt is never written, yet the joined
            // notes must still carry the converted text plus a File Not Found line.
            File.WriteAllText(Path.Combine(dir, "run.txt"), "converted notes");
            var merged = Merge(converted, before);

            merged.CombineToLogFile(converted, before, Path.Combine(dir, "out.hpt"));

            // The expected rows match the before run shifted up by 2 in both RPM and Motor, then
            // averaged with the converted row at the same RPM. At RPM 2, depth is (1 + 0) / 2 =
            // 0.5 and motor is (20 + 7) / 2 = 13.5. At RPM 3 the converted NaN valve still leaves
            // 1. RPM 4 holds only the before row: 2, 4, 9.
            Assert.Equal(new[]
            {
                new[] { 0f, 1f, 10f, 1f },
                new[] { 0.5f, 2f, 13.5f, 1f },
                new[] { 1.5f, 3f, 19f, 1f },
                new[] { 2f, 4f, 9f, 1f },
            }, Rows(Path.Combine(dir, "out.hpt")));
            string notes = File.ReadAllText(Path.Combine(dir, "out.txt"));
            Assert.Contains("converted notes", notes);
            Assert.Contains("'File Not Found", notes);
        }

        [Fact]
        public void ArchivedRunsAreCombinedIntoOneZip()
        {
            // Each .xls written here is a zip archive holding its .txt at the root, so both runs'
            // paths point at archives.
            foreach (var name in new[] { "run", "before" })
            {
                File.WriteAllText(Path.Combine(dir, name + ".txt"), name + " table");
                using (var zip = new ZipFile())
                {
                    zip.AddFile(Path.Combine(dir, name + ".txt"), "");
                    zip.Save(Path.Combine(dir, name + ".xls"));
                }
            }
            var converted = Run("run.xls", new[] { 0f, 1f, 10f, 1f });
            var before = Run("before.xls", new[] { 0f, 1f, 10f, 1f });
            var merged = Merge(converted, before);

            merged.CombineToLogFile(converted, before, Path.Combine(dir, "out.xls"));

            // The target is named out.xls, yet the result is read from out.zip, which holds the
            // table and the joined text under the target's base name.
            using (var zip = ZipFile.Read(Path.Combine(dir, "out.zip")))
            {
                Assert.Equal(new[] { "out.txt", "out.xls" }, zip.EntryFileNames.OrderBy(n => n).ToArray());
                var text = new StreamReader(zip["out.txt"].OpenReader()).ReadToEnd();
                Assert.Contains("run table", text);
                Assert.Contains("before table", text);
            }
        }

        [Fact]
        public void AnOlderLargerArchiveIsReplacedWhole()
        {
            // An earlier, larger archive stands where the merge writes its own.
            using (var old = new ZipFile())
            {
                // Random bytes from a fixed seed repeat on every run and compress poorly, so this
                // archive stays larger than the one the merge writes.
                var junk = new byte[100000];
                new Random(1).NextBytes(junk);
                old.AddEntry("old.dat", junk);
                old.Save(Path.Combine(dir, "out.zip"));
            }
            foreach (var name in new[] { "run", "before" })
                using (var zip = new ZipFile())
                {
                    zip.AddEntry("notes.dat", name);
                    zip.Save(Path.Combine(dir, name + ".xls"));
                }
            var converted = Run("run.xls", new[] { 0f, 1f, 10f, 1f });
            var before = Run("before.xls", new[] { 0f, 1f, 10f, 1f });

            Merge(converted, before).CombineToLogFile(converted, before, Path.Combine(dir, "out.xls"));

            // Only the two new entries may be listed; old.dat must not survive.
            using (var zip = ZipFile.Read(Path.Combine(dir, "out.zip")))
                Assert.Equal(new[] { "out.txt", "out.xls" }, zip.EntryFileNames.OrderBy(n => n).ToArray());
        }

        [Fact]
        public void BeforeRunDissipationTestsAreShiftedOntoTheConvertedRun()
        {
            // Same first three columns as the runs, with a pressure column in place of the valve
            // state.
            var tests = new LogFileDefinition(new[]
            {
                new LogFileColumn(ColumnType.Depth, "Depth", "ft", "m", 0.3048f),
                new LogFileColumn(ColumnType.MIPPressureAvg, "RPM", "rpm", "rpm", 1f),
                new LogFileColumn(ColumnType.DissipationMotorSpeed, "Motor", "rpm", "rpm", 1f),
                new LogFileColumn(ColumnType.DissipationPressureAvg, "Pressure", "psi", "psi", 1f),
            });
            // Wraps one row in a LogFile and hands it to a DissipationLog as one group holding one
            // test.
            Func<float[], DissipationLog> dissipation = row =>
            {
                var test = new LogFile(l => new DataTable()) { LogTypeSpecific = tests };
                test.DataTable.Add(new DataRow(row));
                return new DissipationLog(tests, new IList<ILogFile>[] { new ILogFile[] { test } });
            };
            foreach (var name in new[] { "run", "before" })
            {
                using (var zip = new ZipFile())
                {
                    zip.AddEntry("notes.dat", name);
                    zip.Save(Path.Combine(dir, name + ".xls"));
                }
            }
            var converted = Run("run.xls", new[] { 0f, 1f, 10f, 1f }, new[] { 1f, 2f, 20f, 1f });
            converted.DissipationLog = dissipation(new[] { 0f, 1f, 10f, 50.123f });
            var before = Run("before.xls", new[] { 0f, 0f, 5f, 1f });
            before.DissipationLog = dissipation(new[] { 0f, 0.5f, 3f, 40.456f });

            Merge(converted, before).CombineToLogFile(converted, before, Path.Combine(dir, "out.xls"));

            using (var zip = ZipFile.Read(Path.Combine(dir, "out.zip")))
            {
                // Splitting on Environment.NewLine keeps empty lines, so the expected slice
                // alternates a blank line and a test row. The before test's RPM 0.5 and Motor 3
                // both gain 2, giving 2.5 and 5.
                var lines = new StreamReader(zip["out.txt"].OpenReader()).ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                // The converted run ends at RPM 2: the before run's test continues from there.
                Assert.Equal(new[] { "", "0\t1\t10\t50.123\t", "", "0\t2.5\t5\t40.46\t" }, lines.Skip(1).Take(4).ToArray());
            }
        }

        [Fact]
        public void BeforeRunDissipationTestsOfMipRunsAreShiftedToo()
        {
            var tests = new LogFileDefinition(new[]
            {
                new LogFileColumn(ColumnType.Depth, "Depth", "ft", "m", 0.3048f),
                new LogFileColumn(ColumnType.MIPPressureAvg, "RPM", "rpm", "rpm", 1f),
                new LogFileColumn(ColumnType.DissipationMotorSpeed, "Motor", "rpm", "rpm", 1f),
                new LogFileColumn(ColumnType.DissipationPressureAvg, "Pressure", "psi", "psi", 1f),
            });
            // Builds a MipHpt sweep with one attached test and saves a small archive at its
            // FilePath, so the merge writes out.zip as in the HPT case.
            Func<string, float[], float[][], OverpressurizedPortSweepLog> run = (file, test, rows) =>
            {
                var log = new OverpressurizedPortSweepLog(l => new DataTable()) { FilePath = Path.Combine(dir, file), LogType = LogType.MipHpt, LogTypeSpecific = Layout };
                foreach (var r in rows) log.DataTable.Add(new DataRow(r));
                var testLog = new LogFile(l => new DataTable()) { LogTypeSpecific = tests };
                testLog.DataTable.Add(new DataRow(test));
                log.DissipationLog = new DissipationLog(tests, new IList<ILogFile>[] { new ILogFile[] { testLog } });
                using (var zip = new ZipFile())
                {
                    zip.AddEntry("notes.dat", file);
                    zip.Save(log.FilePath);
                }
                return log;
            };
            var converted = run("run.xls", new[] { 0f, 1f, 10f, 50.123f }, new[] { new[] { 0f, 1f, 10f, 1f }, new[] { 1f, 2f, 20f, 1f } });
            var before = run("before.xls", new[] { 0f, 0.5f, 3f, 40.456f }, new[] { new[] { 0f, 0f, 5f, 1f } });

            Merge(converted, before).CombineToLogFile(converted, before, Path.Combine(dir, "out.xls"));

            using (var zip = ZipFile.Read(Path.Combine(dir, "out.zip")))
            {
                var lines = new StreamReader(zip["out.txt"].OpenReader()).ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                // Same lines as for HPT runs: the shift by 2 does not depend on which sweep type
                // is merged.
                Assert.Equal(new[] { "", "0\t1\t10\t50.123\t", "", "0\t2.5\t5\t40.46\t" }, lines.Skip(1).Take(4).ToArray());
            }
        }
    }
}
