using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRARENEX;
using EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD;
using Fennoro.Apps.DisplayLog.Commands;
using Fennoro.Apps.DisplayLog.MipResponse;
using Fennoro.Log.Data;
using Fennoro.Mvp.Command;
using Fennoro.Mvp.Forms;
using GARRARIX;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    // The MIP response window (MipResponseController in its GraphForm), opened by Tools > MIP
    // Response through the container as the viewer does.
    public class MipResponseWindowTests : MipResponseTestBase
    {
        private readonly MEMADNJCKOKCFLHOJIOOFLKLGGNOOPLHJIAG host;

        public MipResponseWindowTests()
        {
            host = container.Resolve<MEMADNJCKOKCFLHOJIOOFLKLGGNOOPLHJIAG>();
        }

        private static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        // Tools > MIP Response.
        private MipResponseController Open(out GraphForm form)
        {
            new EVDENIA.LCBGKFHKAJJENFNLBNNCKJJDCOLDGAMMLFFL(host).Execute();
            var controller = Assert.IsType<MipResponseController>(host.Form);
            form = Field<GraphForm>(controller, "form");
            return controller;
        }

        // A response test as the loader opens it (the first detector peaking in the middle row),
        // with an .INF file beside it when inf is given.
        private LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ Test(string name, string inf = null)
        {
            var columns = container.Resolve<FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>()
                .HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.MipResponse].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP().NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP();
            int det1 = columns.IndexOf(ColumnType.Det1);
            string file = Path.Combine(dir, name + ".bin.response.xml");
            File.WriteAllLines(file, Enumerable.Range(0, 3).Select(r => string.Join("\t", Enumerable.Range(1, columns.Count - 1)
                .Select(i => (i == det1 && r == 1 ? 9f : 1f).ToString(CultureInfo.InvariantCulture)))));
            if (inf != null)
                File.WriteAllText(Path.ChangeExtension(file, ".INF"), inf);
            var response = container.Resolve<Func<string, OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON>>()(file)
                .InitDetectorsAndParent(container.Resolve<IDetectorList>().AssignDefaultNames(), null);
            return container.Resolve<Func<OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON, LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ>>()(response);
        }

        // File > Export Graph: pre, post, multi-log.
        private static ToolStripMenuItem[] Exports(GraphForm form) =>
            ((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems.OfType<ToolStripMenuItem>()
                .Single(i => CommandName.FileExportGraph.Equals(i.Tag)).DropDownItems.OfType<ToolStripMenuItem>().ToArray();

        // The job: the window opens with the pre/post view active and the multi-log view beside it;
        // File > Export Graph offers the pre, post and multi-log graphs, each on only while the
        // active view shows that graph, and the export draws it into an image; a log sent to the
        // multi-log view switches to it; closing hides the window and the tool shows it again.
        [Fact]
        public void ToolsMipResponseOpensBothViewsAndExportsTheShownGraph()
        {
            GraphForm form;
            var controller = Open(out form);
            Assert.True(form.Visible);
            Assert.Equal(2, form.GraphSelector.Presenters.Count);
            var prePost = Assert.IsAssignableFrom<IMipResponsePresenter>(form.GraphSelector.ActivePresenter);
            var multi = Assert.IsAssignableFrom<IMultiLogPresenter>(form.GraphSelector.Presenters[1]);
            var exports = Exports(form);
            Assert.Equal(new[] { false, false, false }, exports.Select(e => e.Enabled));

            prePost.PreLogPresenter.Log = Test("pre");
            Assert.Equal(new[] { true, false, false }, exports.Select(e => e.Enabled));
            string png = Path.Combine(dir, "pre.png");
            EVDENIA.GraphImageExportDialog.Save(((ExportResponseGraphCommand)exports[0].Tag).ActivePresenter, png);
            Assert.True(new FileInfo(png).Length > 0);

            controller.AddToMultiLogView(Test("added"));
            Assert.Same(multi, form.GraphSelector.ActivePresenter);
            Assert.Single(controller.Doc.MultiLog.Logs);
            Assert.Equal(new[] { false, false, true }, exports.Select(e => e.Enabled));
            Assert.Same(multi, ((ExportMultiLogGraphCommand)exports[2].Tag).ActivePresenter);

            form.Close();
            Application.DoEvents();
            Assert.False(form.Visible);
            Open(out form);
            Assert.True(form.Visible);
            form.Close();
        }

        // Before a print the window asks for the document's properties only when no log the
        // active view draws has INF text and no company is set; the print stops unless the
        // dialog ends with OK.
        [Fact]
        public void PrintAsksForPropertiesOnlyWithoutInfTextAndCompany()
        {
            GraphForm form;
            var controller = Open(out form);
            var printer = Field<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.FBADKIOEPIHAFLEPEHNGBDLNNAMKIKIGKDEA>(controller, "printPresenter");
            var document = container.Resolve<IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>();
            int asked = 0;
            var dialog = document.PropertiesDialog;
            dialog.VisibleChanged += (s, e) => { if (dialog.Visible) { asked++; dialog.BeginInvoke((Action)(() => dialog.DialogResult = DialogResult.Cancel)); } };
            Func<bool> cancelled = () =>
            {
                var e = new CancelEventArgs();
                printer.GetType().GetMethod("OnPrePrint", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(CancelEventArgs) }, null).Invoke(printer, new object[] { e });
                return e.Cancel;
            };

            document.Company = null;
            Assert.True(cancelled());
            Assert.Equal(1, asked);
            document.Company = "Acme";
            Assert.False(cancelled());
            document.Company = null;
            ((IMipResponsePresenter)form.GraphSelector.ActivePresenter).PostLogPresenter.Log = Test("post", "info");
            Assert.False(cancelled());
            Assert.Equal(1, asked);

            // The multi-log view draws none of the pre/post logs.
            form.GraphSelector.ActivePresenter = form.GraphSelector.Presenters[1];
            Assert.True(cancelled());
            Assert.Equal(2, asked);
            form.Close();
        }
    }
}
