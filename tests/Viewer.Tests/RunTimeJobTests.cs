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
