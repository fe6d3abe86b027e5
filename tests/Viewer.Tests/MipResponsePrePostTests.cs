using System;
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

namespace Viewer.Tests
{
    // The pre/post view of the MIP response window (Fennoro.Apps.DisplayLog.Groups
    // .MipResponseGroupPresenter), resolved as the window resolves it, over the real panels.
    public class MipResponsePrePostTests : MipResponseTestBase
    {
        private sealed class Window : BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH
        {
            public NHEONOGOAIGHIKELBIMBOMAIOKFFNGEKGMOI Doc { get; private set; }
            public event EventHandler DocChanged;
            public void SetDoc(NHEONOGOAIGHIKELBIMBOMAIOKFFNGEKGMOI doc) { Doc = doc; DocChanged?.Invoke(this, EventArgs.Empty); }
            public void AddToMultiLogView(LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ log) { }
            public void Show() { }
            public void Dispose() { }
        }

        // A response test as the loader opens it: three rows, the first detector peaking at peak.
        private LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ Test(string name, float peak)
        {
            var columns = container.Resolve<FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>()
                .HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.MipResponse].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP().NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP();
            int det1 = columns.IndexOf(ColumnType.Det1), time = columns.IndexOf(ColumnType.Time);
            string file = Path.Combine(dir, name + ".bin.response.xml");
            File.WriteAllLines(file, Enumerable.Range(0, 3).Select(r => string.Join("\t", Enumerable.Range(1, columns.Count - 1)
                .Select(i => (i == det1 ? (r == 1 ? peak : 1f) : i == time ? r * 2.5f : 0f).ToString(CultureInfo.InvariantCulture)))));
            var response = container.Resolve<Func<string, OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON>>()(file)
                .InitDetectorsAndParent(container.Resolve<IDetectorList>().AssignDefaultNames(), null);
            return container.Resolve<Func<OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON, LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ>>()(response);
        }

        // The job: the window's pre/post presenter shows the document's pre and post tests in two
        // panels side by side, on one shared scale; a test loaded into a panel is written back
        // into the document; printing is allowed while either test is loaded; a new document's
        // tests replace the shown ones.
        [Fact]
        public void PrePostViewShowsTheDocumentsTestsSideBySideOnOneScale()
        {
            var window = new Window();
            var doc = container.Resolve<NHEONOGOAIGHIKELBIMBOMAIOKFFNGEKGMOI>();
            doc.PreLog = Test("pre", 9f);
            window.SetDoc(doc);
            using (var presenter = container.Resolve<IMipResponsePresenter>())
            {
                int printChanges = 0;
                presenter.PrintAllowedChanged += (s, e) => printChanges++;
                Assert.Equal(Fennoro.Apps.DisplayLog.PrintType.MipResponsePrePost, presenter.PrintType);
                Assert.False(presenter.PrintAllowed);

                presenter.InitParent(window);
                IMipLogPresenter pre = presenter.PreLogPresenter, post = presenter.PostLogPresenter;
                Assert.Equal(ResponseTestTime.Pre, pre.LogTime);
                Assert.Equal(ResponseTestTime.Post, post.LogTime);
                Assert.Same(doc.PreLog, pre.Log);
                Assert.Null(post.Log);
                Assert.True(presenter.PrintAllowed);
                Assert.Equal(1, printChanges);
                Assert.True(presenter.ContentVisible);
                Assert.Equal(new[] { pre.Graph, post.Graph }, presenter.Graphs);

                // The two panels' views, left and right halves of the group's view.
                var view = (Control)presenter.View;
                view.Size = new Size(801, 400);
                view.PerformLayout();
                Control left = (Control)pre.View, right = (Control)post.View;
                Assert.Same(view, left.Parent);
                Assert.Equal(new Rectangle(0, 0, 400, 400), left.Bounds);
                Assert.Equal(new Rectangle(400, 0, 401, 400), right.Bounds);
                Size min = presenter.View.DesiredMinSize, preMin = pre.View.DesiredMinSize, postMin = post.View.DesiredMinSize;
                Assert.Equal(new Size(2 * Math.Max(preMin.Width, postMin.Width), Math.Max(preMin.Height, postMin.Height)), min);

                // The post test goes into the document, and both graphs take the range of both.
                var postTest = Test("post", 30f);
                post.Log = postTest;
                Assert.Same(postTest, doc.PostLog);
                Assert.True(pre.Graph.YAxis.Max >= 30f);
                Assert.Equal(pre.Graph.YAxis.Max, post.Graph.YAxis.Max);
                Assert.Equal(pre.Graph.XAxis.Min, post.Graph.XAxis.Min);

                var next = container.Resolve<NHEONOGOAIGHIKELBIMBOMAIOKFFNGEKGMOI>();
                next.PostLog = Test("next", 5f);
                window.SetDoc(next);
                Assert.Null(pre.Log);
                Assert.Same(next.PostLog, post.Log);
                Assert.True(presenter.PrintAllowed);

                window.SetDoc(container.Resolve<NHEONOGOAIGHIKELBIMBOMAIOKFFNGEKGMOI>());
                Assert.Null(pre.Log);
                Assert.Null(post.Log);
                Assert.False(presenter.PrintAllowed);
                Assert.False(presenter.ContentVisible);

                Assert.Throws<InvalidOperationException>(() => presenter.InitParent(window));
            }
        }

        // File > Print of two tests whose detector has a user baseline and peak: the converter
        // each test's marks are placed with is registered with the units service and released
        // again, so the service holds no more converters after the job than before it.
        [Fact]
        public void PrePostPrintReleasesTheBaselineConverters()
        {
            var doc = container.Resolve<IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>();
            doc.MipResponse.PreLog = Test("pre", 9f);
            doc.MipResponse.PostLog = Test("post", 4f);
            var window = new Window();
            window.SetDoc(doc.MipResponse);
            var presenter = container.Resolve<IMipResponsePresenter>();
            presenter.InitParent(window);
            foreach (var log in new[] { doc.MipResponse.PreLog, doc.MipResponse.PostLog })
            {
                log.UserBaseLines[ColumnType.Det1] = 1f;
                log.UserPeaks[ColumnType.Det1] = new PointF(2.5f, 4f);
            }
            var options = new Stub<NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.OFIFBPEAIKJCPEGMJHMEGCBAEHDKAMJEGLBO>();
            options.Values["get_PrePostResponseDetectors"] = new[] { doc.MipResponse.PreLog.GetAllowedValueTypes().ToList().FindIndex(v => (v as FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ)?.ColumnType == ColumnType.Det1) };
            var printDoc = container.Resolve<GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH>(new Unity.Resolution.ParameterOverride("options", options.Object));
            printDoc.Document = doc;
            printDoc.PrintType = Fennoro.Apps.DisplayLog.PrintType.MipResponsePrePost;
            var units = container.Resolve<EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>();
            var converters = (System.Collections.ICollection)units.GetType().GetField("converters", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(units);
            int before = converters.Count;
            using (var page = new Bitmap(827, 1169))
            using (var g = Graphics.FromImage(page))
            {
                Action<string, object> call = (name, args) => typeof(System.Drawing.Printing.PrintDocument).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(printDoc, new[] { args });
                var pageArgs = new System.Drawing.Printing.PrintPageEventArgs(g, new Rectangle(100, 100, 627, 969), new Rectangle(0, 0, 827, 1169), printDoc.DefaultPageSettings);
                call("OnBeginPrint", new System.Drawing.Printing.PrintEventArgs());
                // The pre test's page, then the post test's.
                call("OnPrintPage", pageArgs);
                call("OnPrintPage", pageArgs);
                call("OnEndPrint", new System.Drawing.Printing.PrintEventArgs());
            }
            Assert.Equal(before, converters.Count);
            presenter.Dispose();
        }

        // A zoom or pan on one graph moves the other with it, until the presenter is disposed.
        [Fact]
        public void ScaleChangesOnOneGraphFollowOnTheOtherUntilDisposed()
        {
            var window = new Window();
            var doc = container.Resolve<NHEONOGOAIGHIKELBIMBOMAIOKFFNGEKGMOI>();
            doc.PreLog = Test("pre", 9f);
            doc.PostLog = Test("post", 4f);
            window.SetDoc(doc);
            var presenter = container.Resolve<IMipResponsePresenter>();
            presenter.InitParent(window);
            MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA pre = presenter.PreLogPresenter.Graph, post = presenter.PostLogPresenter.Graph;

            post.XAxis.Min = 1f;
            post.XAxis.Max = 2f;
            pre.YAxis.Max = 3f;
            Assert.Equal(new[] { 1f, 2f }, new[] { pre.XAxis.Min, pre.XAxis.Max });
            Assert.Equal(3f, post.YAxis.Max);

            presenter.Dispose();
            pre.YAxis.Max = 6f;
            Assert.Equal(3f, post.YAxis.Max);
        }
    }
}
