using System;
using System.Globalization;
using System.IO;
using System.Linq;
using DRARENEX;
using EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD;
using Fennoro.Log.Data;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    public class AppLayerTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "applayer-" + Guid.NewGuid().ToString("N"));

        public AppLayerTests() { Directory.CreateDirectory(dir); }

        public void Dispose() { Directory.Delete(dir, true); }

        // A MIP log opens its pre-test response file (name.bin.response.xml beside it) through the
        // registered response factory: the headerless rows get their running index as the first
        // column, and each column's peak is its largest value at that row's time.
        [Fact]
        public void MipLogLoadsItsPreTestResponseWithPeaks()
        {
            var container = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA().Container;
            // The detector list reads the settings, whose layout store the graph configurer registers.
            if (!container.IsRegistered<Fennoro.Log.Graph.ISingleLogStackedGraphSettings>())
                container.RegisterSingleton<Fennoro.Log.Graph.ISingleLogStackedGraphSettings, Fennoro.Log.Graph.SingleLogStackedGraphSettings>();
            GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI format = container.Resolve<FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>()
                .HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.MipResponse].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP();
            var columns = format.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP();
            ColumnType det = columns.First(c => c != ColumnType.Time && columns.IndexOf(c) > 0);
            int time = columns.IndexOf(ColumnType.Time), peakAt = 1;
            string[] rows = Enumerable.Range(0, 3).Select(r => string.Join("\t", Enumerable.Range(1, columns.Count - 1)
                .Select(i => (i == columns.IndexOf(det) ? (r == peakAt ? 9f : r) : i == time ? r * 2.5f : 0f).ToString(CultureInfo.InvariantCulture)))).ToArray();
            string dat = Path.Combine(dir, "push1.dat");
            File.WriteAllLines(Path.ChangeExtension(dat, "bin.response.xml"), rows);

            var tests = container.Resolve<OEKCJHEEHEDANJFKLKAPBIJEHBKHJBIJIEGP>();
            tests.Initialize(dat, container.Resolve<IDetectorList>(), null);

            Assert.Null(tests.PostResponse);
            OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON pre = tests.PreResponse;
            Assert.NotNull(pre);
            Assert.Equal(LogType.MipResponse, pre.LogType);
            Assert.Equal("PUSH1.BIN.RESPONSE.XML", pre.Name);
            Assert.Equal(3, pre.DataTable.Count);
            Assert.Equal(new[] { 0f, 1f, 2f }, pre.DataTable.Select(r => r[0]));
            Assert.Equal(9f, pre.Peaks[det].Y);
            Assert.Equal(time == 0 ? peakAt : peakAt * 2.5f, pre.Peaks[det].X);
            Assert.False(pre.Peaks.ContainsKey(ColumnType.Time));
        }
    
        // The recent-logs panel keeps its logs in the settings (path -> last opened): a log added
        // again only gets its new time, the oldest beyond 50 is dropped, a removed log leaves the
        // settings, and the entry of the log shown now is told so.
        [Fact]
        public void RecentLogsPanelKeepsItsLogsInTheSettings()
        {
            var container = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA().Container;
            if (!container.IsRegistered<Fennoro.Log.Graph.ISingleLogStackedGraphSettings>())
                container.RegisterSingleton<Fennoro.Log.Graph.ISingleLogStackedGraphSettings, Fennoro.Log.Graph.SingleLogStackedGraphSettings>();
            var logs = Fennoro.Apps.DisplayLog.SettingsManager.Default.GetSettings();
            logs.PreviousLogs = new System.Collections.Generic.Dictionary<string, DateTime>();
            using (var panel = new Fennoro.Apps.DisplayLog.SummaryList())
            {
                var start = new DateTime(2020, 1, 1);
                for (int i = 0; i < 51; i++) panel.AddLog("log" + i + ".dat", start.AddDays(i), false);
                Assert.Equal(50, logs.PreviousLogs.Count);
                Assert.False(logs.PreviousLogs.ContainsKey("log0.dat"));
                panel.AddLog("log5.dat", start.AddYears(1), true);
                Assert.Equal(50, logs.PreviousLogs.Count);
                Assert.Equal(start.AddYears(1), logs.PreviousLogs["log5.dat"]);
                panel.RemoveLog("log7.dat");
                Assert.False(logs.PreviousLogs.ContainsKey("log7.dat"));
                panel.SetCurrentLog("log5.dat");
                Assert.Equal("log5.dat", panel.GetCurrentLog());
            }
        }
    
        // A still's "show image" command selects the image by its entry name at the stored depth.
        [Fact]
        public void StillImageCommandSelectsTheImageByItsEntryName()
        {
            var image = new ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ(
                "img/0001.jpg", v => new ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO.NCODOMKJLKENIDEPIHKPNANAJMJGEOICCMHF(v * 2, "ft"));

            double shownAt = 0; string shown = null;
            var command = new CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.IKHFCBNJMMHIGIBLGIKCOBGDPNHEBILEKAMC()
                .HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(image, 12.5, (depth, name) => { shownAt = depth; shown = name; });
            Assert.False(string.IsNullOrEmpty(command.Caption));
            command.Execute();
            Assert.Equal(12.5, shownAt);
            Assert.Equal("img/0001.jpg", shown);
        }
    }
}
