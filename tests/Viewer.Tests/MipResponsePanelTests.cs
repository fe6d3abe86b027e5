using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRARENEX;
using EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD;
using Fennoro.Apps.DisplayLog.Log;
using Fennoro.Log.Data;
using GARRARIX;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using Unity;
using Xunit;
using Strings = Fennoro.Apps.DisplayLog.Resources.Strings;

namespace Viewer.Tests
{
    // The response-test panels of the MIP response window (Fennoro.Apps.DisplayLog.Controllers
    // .ResponseTestController over the PLEKMBCM… view), made the way the window makes them.
    public class MipResponsePanelTests : MipResponseTestBase
    {
        private readonly Window window = new Window();

        private sealed class Window : BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH
        {
            public readonly List<LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> MultiLog = new List<LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ>();
            public void AddToMultiLogView(LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ log) { MultiLog.Add(log); }
            public NHEONOGOAIGHIKELBIMBOMAIOKFFNGEKGMOI Doc { get { return null; } }
            public event EventHandler DocChanged { add { } remove { } }
            public void Show() { }
            public void Dispose() { }
        }

        private sealed class LineClick : MELTALIO.IGraphContext
        {
            private readonly PointF value;
            public LineClick(PointF value) { this.value = value; }
            public Fennoro.Components.Graphing.GraphContextType Type { get { return Fennoro.Components.Graphing.GraphContextType.GraphLine; } }
            public PointF GetPrimaryValue() { return value; }
            public Point GetLocation() { return Point.Empty; }
            public object GetTarget() { return null; }
            public object GetTag() { return null; }
            public PointF GetAlternateValue() { return value; }
            public MELTALIO.IGraphAxis Axis { get { return null; } }
            public MELTALIO.IGraphLine GetLine() { return null; }
            public MELTALIO.IGraphControl GetGraph() { return null; }
            public MELTALIO.IGraphControl GetSourceGraph() { return null; }
            public Fennoro.Components.Graphing.IStackedLineGraphControl GetStackedGraphControl() { return null; }
            public MELTALIO.IInteractiveGraph GetInteractiveGraph() { return null; }
        }

        // A response test as the loader opens it: three rows, the first detector peaking at 9.
        private LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ Test(string name)
        {
            GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI format = container.Resolve<FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>()
                .HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.MipResponse].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP();
            var columns = format.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP();
            int det1 = columns.IndexOf(ColumnType.Det1), time = columns.IndexOf(ColumnType.Time);
            string[] rows = Enumerable.Range(0, 3).Select(r => string.Join("\t", Enumerable.Range(1, columns.Count - 1)
                .Select(i => (i == det1 ? (r == 1 ? 9f : r) : i == time ? r * 2.5f : 0f).ToString(CultureInfo.InvariantCulture)))).ToArray();
            string file = Path.Combine(dir, name + ".bin.response.xml");
            File.WriteAllLines(file, rows);
            var response = container.Resolve<Func<string, OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON>>()(file)
                .InitDetectorsAndParent(container.Resolve<IDetectorList>().AssignDefaultNames(), null);
            return container.Resolve<Func<OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON, LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ>>()(response);
        }

        private IMipLogPresenter[] Panels()
        {
            var pre = container.Resolve<IMipLogPresenter>();
            var post = container.Resolve<IMipLogPresenter>();
            pre.Initialize(ResponseTestTime.Pre, window, post);
            post.Initialize(ResponseTestTime.Post, window, pre);
            return new[] { pre, post };
        }

        private static FDNOPDFLNIBDGLMGFNMPLEGFHHNPIMGFPMFB View(IMipLogPresenter panel)
        {
            return (FDNOPDFLNIBDGLMGFNMPLEGFHHNPIMGFPMFB)panel.View;
        }

        private static List<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO> Menu(IMipLogPresenter panel, PointF click)
        {
            var handler = panel.GetType().GetMethod("GetGraphCommands", BindingFlags.NonPublic | BindingFlags.Instance);
            return ((IEnumerable<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>)handler.Invoke(panel, new object[] { new LineClick(click) }))
                .Cast<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO>().ToList();
        }

        // The job: each panel is its own presenter and view; the post panel offers the copy button
        // and follows the pre panel's detector; a loaded test shows its graph, its detectors (the
        // MIP response detector columns in order) and its peak; a panel is initialized once only.
        [Fact]
        public void PanelsShowTheirTestsAndThePostPanelFollowsThePreDetector()
        {
            var panels = Panels();
            IMipLogPresenter pre = panels[0], post = panels[1];
            Assert.NotSame(pre.View, post.View);
            Assert.True(View(post).CopyButtonShown && !View(pre).CopyButtonShown);
            Assert.True(View(pre).DetectorListVisible && !View(post).DetectorListVisible);
            Assert.Equal(new[] { ColumnType.Det1, ColumnType.Det2, ColumnType.Det3, ColumnType.Det4 }, View(pre).Detectors.Select(d => d.Column.ColumnType).ToArray());
            Assert.False(pre.Graph.Visible);

            var test = Test("pre");
            test.Flow = "5";
            pre.Log = test;
            Assert.True(pre.Graph.Visible);
            Assert.Equal(ColumnType.Det1, pre.SelectedDetector.ColumnType);
            Assert.Equal(test.GetValueTypeTitle(pre.SelectedDetector), View(pre).Detectors.First().Name);
            Assert.Equal(Strings.PeakTextFormat, View(pre).PeakText);
            Assert.Equal("5", View(pre).Flow);

            pre.SelectedDetector = View(pre).Detectors.Last().Column;
            Assert.Equal(ColumnType.Det4, post.SelectedDetector.ColumnType);
            Assert.Equal(ColumnType.Det4, ((CALLETO.GKEGPMAAJMGLPNOJCJMBLJMBPDEOLKFHCIPJ)test).GraphDataType is FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ vt ? vt.ColumnType : ColumnType.None);

            // A list with no detectors leaves nothing selected.
            View(pre).Detectors = Enumerable.Empty<FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF>();
            Assert.Empty(View(pre).Detectors);
            Assert.Null(View(pre).SelectedDetector);

            Assert.Throws<InvalidOperationException>(() => pre.Initialize(ResponseTestTime.Pre, window, post));
            Assert.Throws<InvalidEnumArgumentException>(() => container.Resolve<IMipLogPresenter>().Initialize((ResponseTestTime)99, window, pre));
        }

        // The form and the log stay in step both ways, and the post panel's copy button copies the
        // pre test's information into the post test.
        [Fact]
        public void FieldsFollowTheLogAndTheCopyButtonCopiesThePreTestInformation()
        {
            var panels = Panels();
            IMipLogPresenter pre = panels[0], post = panels[1];
            var preTest = Test("pre");
            var postTest = Test("post");
            preTest.CompoundName = "Benzene";
            postTest.Flow = "7";       // not empty, so no copy prompt
            pre.Log = preTest;
            post.Log = postTest;

            View(pre).Concentration = "12";
            Assert.Equal("12", preTest.Concentration);
            postTest.CompoundName = "Toluene";
            Assert.Equal("Toluene", View(post).CompoundName);

            Button copy = ((Control)post.View).Controls.OfType<Button>().First(b => b.Text == Fennoro.Apps.DisplayLog.StringTable.Get(29360));
            copy.PerformClick();
            Assert.Equal("Benzene", postTest.CompoundName);
            Assert.Equal("12", postTest.Concentration);
            Assert.Equal(preTest.Flow, postTest.Flow);
            Assert.Equal("Benzene", View(post).CompoundName);
        }

        // With the detector list hidden (the post panel), the panel at its minimum size still holds
        // the side stack, which is centred on the plot area.
        [Fact]
        public void ThePanelAtItsMinimumSizeHoldsTheSideStack()
        {
            var post = Panels()[1];
            post.Log = Test("post");
            var view = (Control)post.View;
            view.Size = View(post).DesiredMinSize;
            view.PerformLayout();
            Assert.True(view.Controls.Cast<Control>().Where(c => c.Visible).All(c => c.Top >= 0 && c.Bottom <= view.Height));
        }

        // The graph menu: a baseline can always be set at the clicked height; once one is set the
        // peak can be set at the clicked point and both removed; the last items show the test's
        // information and add it to the multi-log view.
        [Fact]
        public void GraphMenuSetsBaselineThenPeakAndClearsThem()
        {
            var pre = Panels()[0];
            var test = Test("pre");
            pre.Log = test;
            ColumnType det = pre.SelectedDetector.ColumnType;

            var menu = Menu(pre, new PointF(2.5f, 3f));
            Assert.Equal(3, menu.Count);
            menu[0].Execute();
            Assert.True(test.UserBaseLines.ContainsKey(det));
            Assert.False(test.UserBaseLines.ContainsKey(ColumnType.Det2));

            menu = Menu(pre, new PointF(5f, 8f));
            Assert.Equal(5, menu.Count);
            menu[1].Execute();
            Assert.Equal(5f, test.UserPeaks[det].X);

            menu[2].Execute();
            Assert.False(test.UserBaseLines.ContainsKey(det));
            Assert.Equal(test.Peaks[det], test.UserPeaks[det]);

            menu[4].Execute();
            Assert.Same(test, window.MultiLog.Single());
        }
    }
}
