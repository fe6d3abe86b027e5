using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using DRARENEX;
using Fennoro.Apps.DisplayLog;
using Fennoro.Apps.DisplayLog.Results.Graphs;
using Fennoro.Log.Data;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    public class MipResponseMultiLogTests : MipResponseTestBase
    {

        public MipResponseMultiLogTests()
        {
            container.RegisterInstance<OKCLGIHOBDPOFLFOAGDHEKNBLONOEOKKHMHD.MFIODCFOIBANNMJDAFBCCPCFEGJGMABKLKEE>(dialog);
        }

        // The open-file dialog the response-graph loader shows, answered with the given files.
        private class ChosenFiles : OKCLGIHOBDPOFLFOAGDHEKNBLONOEOKKHMHD.MFIODCFOIBANNMJDAFBCCPCFEGJGMABKLKEE
        {
            public string[] Files = new string[0];
            public string Filter { get; set; }
            public int FilterIndex { get; set; }
            public string Title { get; set; }
            public bool Multiselect { get; set; }
            public string InitialDirectory { get; set; }
            public string FileName => Files.FirstOrDefault();
            public string[] FileNames => Files;
            public void Reset() { }
            public bool Show() => Files.Length > 0;
            public void ADAJBHCLEHCDEGONHPOACABNIMNKPJDBANIB(bool multiselect) => Multiselect = multiselect;
            public string[] BKMGNHBADNPJMCDEKGAEHNEFIPGKGFNEAHIH() => Files;
        }

        private readonly ChosenFiles dialog = new ChosenFiles();

        // A headerless MIP response file (columns of the MIP response format, Time and Det1..Det4 among them).
        private string ResponseFile(string name, float peak)
        {
            var columns = container.Resolve<FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>()
                .HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.MipResponse].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP().NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP();
            string file = Path.Combine(dir, name + ".bin.response.xml");
            File.WriteAllLines(file, Enumerable.Range(0, 3).Select(r => string.Join("\t", Enumerable.Range(1, columns.Count - 1)
                .Select(i => (columns[i] == ColumnType.Time ? r * 2f : r == 1 ? peak : 1f).ToString(CultureInfo.InvariantCulture)))));
            return file;
        }

        // The multi-log view: the presenter the window resolves shows the document's multi-log graph;
        // the add button's command loads the chosen response files and adds their graphs, which shows
        // the graph, offers the four detectors and allows printing; the clear button empties it again.
        [Fact]
        public void AddedResponseFilesShowOnTheMultiLogGraph()
        {
            var doc = container.Resolve<GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>().MipResponse;
            using (var presenter = container.Resolve<GARRARIX.IMultiLogPresenter>())
            {
                var view = (GARRARIX.LCPGHJODLNNIGJCFKKKDINMBFGNNOEDEFLGO)presenter.View;
                int printChanges = 0;
                presenter.PrintAllowedChanged += (s, e) => printChanges++;
                presenter.MultiLogGraph = doc.MultiLog;
                Assert.False(presenter.PrintAllowed);
                Assert.False(presenter.ContentVisible);

                // The add button carries the presenter's command; it is enabled once a graph is set.
                var add = (AddLogCommand)view.AddButton.Tag;
                Assert.True(view.AddButton.Enabled);
                dialog.Files = new[] { ResponseFile("a", 9f), ResponseFile("b", 5f) };
                add.Execute();
                Assert.True(dialog.Multiselect);

                Assert.Equal(new[] { "A.BIN.RESPONSE.XML", "B.BIN.RESPONSE.XML" }, doc.MultiLog.Logs.Select(l => l.Name));
                Assert.True(presenter.PrintAllowed);
                Assert.Equal(1, printChanges);
                Assert.True(presenter.ContentVisible);
                Assert.Equal(new List<ColumnType> { ColumnType.Det1, ColumnType.Det2, ColumnType.Det3, ColumnType.Det4 },
                    view.Detectors.Select(d => ((FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ)d).ColumnType).ToList());
                // A log put back before the other gets its line at its own index (line i draws log i).
                var b = doc.MultiLog.Logs[1];
                doc.MultiLog.Logs.RemoveAt(1);
                doc.MultiLog.Logs.Insert(0, b);
                Assert.Equal(doc.MultiLog.Logs.Select(l => l.Name), doc.MultiLog.Graph.GraphLines.Select(l => l.Name));

                view.ClearButton.PerformClick();
                Assert.Empty(doc.MultiLog.Logs);
                Assert.False(presenter.PrintAllowed);
                Assert.False(presenter.ContentVisible);
            }
        }

        // The view drives the graph set on the presenter (detector -> value type, peak alignment);
        // a new graph replaces the old one (detached, its alignment not carried over), and with no
        // graph the view is hidden and the add button disabled.
        [Fact]
        public void ViewChoicesGoToTheCurrentGraphOnly()
        {
            using (var presenter = container.Resolve<GARRARIX.IMultiLogPresenter>())
            using (var first = container.Resolve<EPNOAFAJMAJBLIFDOAAJIPJBLIDFNGGJGLKD>())
            using (var second = container.Resolve<EPNOAFAJMAJBLIFDOAAJIPJBLIDFNGGJGLKD>())
            {
                var view = (GARRARIX.LCPGHJODLNNIGJCFKKKDINMBFGNNOEDEFLGO)presenter.View;
                presenter.MultiLogGraph = first;
                dialog.Files = new[] { ResponseFile("a", 9f), ResponseFile("b", 5f) };
                ((AddLogCommand)view.AddButton.Tag).Execute();
                var det3 = view.Detectors.First(d => ((FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ)d).ColumnType == ColumnType.Det3);
                view.SelectedDetector = det3;
                view.PeaksAligned = true;
                Assert.Same(det3, first.ValueType);
                Assert.True(first.PeaksAligned);
                Assert.Same(presenter.Graph, first.Graph);

                presenter.MultiLogGraph = second;
                Assert.Null(first.Graph);
                Assert.Same(presenter.Graph, second.Graph);
                Assert.False(view.PeaksAligned);
                Assert.False(presenter.ContentVisible);
                view.PeaksAligned = true;
                Assert.True(second.PeaksAligned);

                presenter.MultiLogGraph = null;
                Assert.Null(second.Graph);
                Assert.False(presenter.ContentVisible);
                Assert.False(view.AddButton.Enabled);
            }
        }
    }
}
