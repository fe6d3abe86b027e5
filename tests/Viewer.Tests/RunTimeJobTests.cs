using System;
using System.Linq;
using System.Windows.Forms;
using DRARENEX;
using Fennoro.Apps.DisplayLog.CustomDataSetMaker;
using Fennoro.Apps.DisplayLog.UI;
using Fennoro.Log.Data;
using Fennoro.Log.Data.CustomDataSets;
using Xunit;

namespace Viewer.Tests
{
    // Jobs of the main window as the running viewer does them (j9).
    public class RunTimeJobTests
    {
        private static readonly DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP Columns = new DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP(
            vt => new KLGFGLPGBLCGKKGDPKFIKNNKAGGJOHHBIMAD(vt, new FCPAPBCDOGBHDNGJLNHNJGGBGJIKHMLMLKNH()));

        // File > Export Log Data: the dialog's lists have no display member, so each log column
        // must show as its name (it showed the value type's class name).
        [Fact]
        public void ExportLogDataDialogListsColumnsByName()
        {
            var types = Columns.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG();
            using (var dialog = new LogExportDialogView())
            {
                dialog.AvailableTypes = new[] { types[ColumnType.EC], types[ColumnType.HptMax] };
                dialog.SelectedTypes = new[] { types[ColumnType.HptMax] };
                var lists = dialog.Controls.OfType<ListBox>().ToList();
                Assert.Equal(new[] { "EC", "HptMax" }, lists.SelectMany(l => l.Items.Cast<object>().Select(l.GetItemText)).OrderBy(s => s));
            }
        }

        // Overlay (F10): the view attaches its graph before any log; the first log moves the x axis to
        // its general column (depth) and the axis must say so (it kept the time column's label).
        [Fact]
        public void OverlayXAxisFollowsTheFirstLogsIndexColumn()
        {
            var program = typeof(GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN).Assembly.GetType("GARRARIX.Program");
            var bootField = program.GetField("bootstrapper", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var settingsField = program.GetField("appSettings", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            string dat = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "runtime-" + Guid.NewGuid().ToString("N") + ".dat");
            using (var bootstrapper = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            try
            {
                var c = bootstrapper.Container;
                bootField.SetValue(null, bootstrapper);
                Unity.UnityContainerExtensions.Resolve<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GOGNFFKCFFJBFFBANGCBNMOOAIOPCNKIANMB>(c).Initialize();
                settingsField.SetValue(null, Unity.UnityContainerExtensions.Resolve<Fennoro.Apps.DisplayLog.IDLAppSettings>(c));
                var hpt = Unity.UnityContainerExtensions.Resolve<FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>(c).HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.Hpt];
                int columns = hpt.EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP().NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count;
                System.IO.File.WriteAllLines(dat, new[] { 1, 2 }.Select(d => string.Join("\t", Enumerable.Repeat(d.ToString(), columns))));
                var log = Unity.UnityContainerExtensions.Resolve<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG>(c).CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dat, LogType.Hpt);
                var overlay = Unity.UnityContainerExtensions.Resolve<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.JOHKCONIIAILCDHCGANNNHAJKCDJCNNBJHLF>(c);
                var stack = new Fennoro.Components.Graphing.StackedLineGraph();
                overlay.AttachToGraph(stack);
                overlay.Logs.Add(Unity.UnityContainerExtensions.Resolve<Func<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>>(c)(log));
                Assert.Equal(Columns.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[hpt.NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC()].Name, stack.XAxis.Text);
                // Once disposed, the overlay leaves the log list: a log added after threw ObjectDisposedException.
                overlay.Dispose();
                overlay.Logs.Add(Unity.UnityContainerExtensions.Resolve<Func<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>>(c)(log));
            }
            finally
            {
                settingsField.SetValue(null, null);
                bootField.SetValue(null, null);
                System.IO.File.Delete(dat);
            }
        }

        // Tools > MIP Detectors is on for the shown log graph only when it is a detector log; a MIP log's graph must be one.
        [Fact]
        public void MipLogsGraphEnablesMipDetectors()
        {
            string dat = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "runtime-" + Guid.NewGuid().ToString("N") + ".dat");
            using (var bootstrapper = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            try
            {
                var c = bootstrapper.Container;
                var mip = Unity.UnityContainerExtensions.Resolve<FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>(c).HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.Mip];
                int columns = mip.EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP().NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count;
                System.IO.File.WriteAllLines(dat, new[] { 1, 2 }.Select(d => string.Join("\t", Enumerable.Repeat(d.ToString(), columns))));
                var log = Unity.UnityContainerExtensions.Resolve<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG>(c).CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dat, LogType.Mip);
                var graph = Unity.UnityContainerExtensions.Resolve<Func<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>>(c)(log);
                var command = new EVDENIA.NGFFHPLLCNNDPPGHFOLFIFFJDCGJLOLJNAGB();
                command.HNLLNMIFDDAGOKHMEDIGNOLLLHHDIAKHDKMM(graph);
                Assert.True(command.CanExecute);
            }
            finally { System.IO.File.Delete(dat); }
        }

        private class KeyGraph : Fennoro.Components.Graphing.SingleLineGraph
        {
            public bool Press(Keys k) { var m = new Message(); return ProcessCmdKey(ref m, k) || IsInputKey(k); }
        }

        // A key pressed while a graph has the focus (F9–F11, Ctrl+A, …) goes through the graph's key
        // handlers, which ask its axis-label editor; that editor was made only on the first label
        // edit, so any key before one threw and ended the viewer.
        [Fact]
        public void KeyOnAGraphBeforeAnyLabelEditPassesOn()
        {
            using (var graph = new KeyGraph())
            {
                Assert.False(graph.Press(Keys.F10));
            }
        }

        // Tools > Custom data: the editor and its point dialog read their designer icon from the
        // assembly's resources; without them the tool threw before showing.
        [Fact]
        public void CustomDataPointEditorBuilds()
        {
            using (var edit = new EditData(Enumerable.Empty<CustomColumnObject>().ToLookup(c => c.FullTitle), null))
            {
                Assert.NotNull(edit.Icon);
            }
        }
    }
}
