/*
 * Drives the HPT dissipation views over a real log. Each test writes a small HPT data file and its
 * dissipation file into a fresh temp folder, loads them through the program's container, and
 * checks what the single-case graph, the single- and multi-case views and the dissipation window
 * show. The constructor puts a new bootstrapper and its app settings into the program's static
 * fields, because the views resolve their services from there. Dispose clears those fields,
 * disposes the container and deletes the folder. SwlLog gives the views the program's own graph
 * markups but saves and loads nothing.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRARENEX;
using Fennoro.Apps.DisplayLog;
using Fennoro.Apps.DisplayLog.Views;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    /// <summary>
    /// xUnit builds one instance per test and disposes it afterwards, so every test gets its own
    /// folder and container.
    /// </summary>
    public class DissipationViewTests : IDisposable
    {
        /// <summary>
        /// The GUID is formatted "N", without dashes, so concurrent or repeated runs never share
        /// files.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "dissipation-" + Guid.NewGuid().ToString("N"));
        private readonly EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA bootstrapper = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA();

        public DissipationViewTests()
        {
            Directory.CreateDirectory(dir);
            // The views and graphs resolve their services through the program's container, as after Main.
            SetProgram("bootstrapper", bootstrapper);
            // The settings are taken from the same container that was just stored, so services and
            // settings agree.
            SetProgram("appSettings", bootstrapper.Container.Resolve<IDLAppSettings>());
        }

        /// <summary>
        /// Reaches the private static field through the assembly of a type known at compile time,
        /// because Program is looked up by name.
        /// </summary>
        private static void SetProgram(string field, object value) =>
            typeof(GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN).Assembly.GetType("GARRARIX.Program").GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);

        /// <summary>
        /// The fields are cleared before the container is disposed, so Program never points to a
        /// disposed container. The recursive delete removes every written file.
        /// </summary>
        public void Dispose()
        {
            SetProgram("appSettings", null);
            SetProgram("bootstrapper", null);
            bootstrapper.Dispose();
            Directory.Delete(dir, true);
        }

        // An HPT log whose dissipation file holds two tests at 10 (HPT 4, 5 then 7) and one at 20 (HPT 10).
        private NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK DissipationTests()
        {
            IUnityContainer container = bootstrapper.Container;
            var logTypes = container.Resolve<FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>().HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC();
            // The HPT format's column count sets the width of each data row.
            int columns = logTypes[LogType.Hpt].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP().NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count;
            string dat = Path.Combine(dir, "push.dat");
            // Two rows are written, with first values 1.0 and 2.0, and column i adds i/10. For
            // example, column 3 of the second row is 2.3, formatted with invariant culture.
            File.WriteAllLines(dat, new[] { 1f, 2f }.Select(first => string.Join("\t", Enumerable.Range(0, columns).Select(i => (first + i / 10f).ToString("0.0", CultureInfo.InvariantCulture)))));
            IList<ColumnType> dis = logTypes[LogType.HptDissipation].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP().NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP();
            // Each row puts time, depth and HPT in their own columns and 1 in every other column,
            // in the format's column order.
            Func<string, float, float, string> row = (time, depth, hpt) => string.Join("\t", dis.Select(c => c == ColumnType.Time ? time : c == ColumnType.Depth ? depth.ToString(CultureInfo.InvariantCulture) : c == ColumnType.Hpt ? hpt.ToString(CultureInfo.InvariantCulture) : "1"));
            string header = string.Join("\t", dis);
            // Blank lines separate tests. The first two tests have a header, and the third, at
            // depth 20, follows a blank line without one.
            File.WriteAllLines(Path.Combine(dir, "push.txt"), new[] { header, row("00:00:01:00", 10, 4), row("00:00:03:00", 10, 5), "", header, row("01:00:00:00", 10, 7), "", row("02:00:00:00", 20, 10) });

            // Pressures drawn in psi, the English unit.
            container.Resolve<EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>().DefaultUnitType = UnitSystem.English;
            // Detects the data format; the callback answers 0 whatever it is asked.
            var format = container.Resolve<ILogVersionDetector>().BAJBIENKIBPPOHNPPLCFEGFBELIENBGFDOHL(dat, LogType.Hpt, hasHeaders => 0);
            EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN log = container.Resolve<Func<LogType, EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN>>()(LogType.Hpt);
            log.InitLog(dat, format, "", null, null);
            // The dissipation tests come from push.txt, found from the data file's path, as the
            // asserts on its values show.
            return ((FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH)log).DissipationLog;
        }

        [Fact]
        public void SingleCaseGraph_DrawsTheChosenTestsHptOverTime()
        {
            NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK tests = DissipationTests();
            using (var singleCase = new MNKGDPLCIDMFBAPKOHIMJEPOFAMNALLDKDCF(tests))
            using (var graph = new SingleLineGraph())
            {
                singleCase.AttachToGraph(graph);
                Func<float[]> hpt = () => ((IDictionary<float, float>)graph.GraphLines[0]).Values.ToArray();

                // The first test at the first depth, HPT (the default value type) against its time.
                Assert.Equal(new[] { 4f, 5f }, hpt());
                // Times 00:00:01:00 and 00:00:03:00 are drawn at 0 and 2, counted from the test's
                // first row.
                Assert.Equal(new[] { 0f, 2f }, ((IDictionary<float, float>)graph.GraphLines[0]).Keys);

                // The first argument is the depth index and the second the test index: depth 0,
                // second test, whose only HPT is 7.
                singleCase.SetCase(0, 1);
                Assert.Equal(new[] { 7f }, hpt());
                singleCase.SetCase(1, 0);
                Assert.Equal(new[] { 10f }, hpt());
                Assert.Equal(1, singleCase.DepthInd);

                // An SWL point set on the shown test is marked on its curve; cleared, the mark goes.
                Assert.Empty(graph.Annotations);
                // Cases is indexed [depth][test]. Setting the index on the shown test adds one
                // annotation, and -1 clears it.
                tests.Cases[1][0].SwlPointIndex = 0;
                Assert.Single(graph.Annotations);
                tests.Cases[1][0].SwlPointIndex = -1;
                Assert.Empty(graph.Annotations);

                // Detached, the graph keeps its last curve and no longer follows the case.
                singleCase.DetachFromGraph();
                singleCase.SetCase(0, 0);
                Assert.Equal(new[] { 10f }, hpt());
            }
        }
        // The viewer window's log of dissipation tests, around the HPT log's tests (the HPT log graph
        // that owns it in the program is not needed by the views).
        private sealed class SwlLog : DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC
        {
            private readonly NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK tests;
            /// <summary>
            /// Both markups are built over the same tests, so the views drive them the way the
            /// window's log would.
            /// </summary>
            public SwlLog(NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK tests) { this.tests = tests; SingleCaseGraph = new MNKGDPLCIDMFBAPKOHIMJEPOFAMNALLDKDCF(tests); MultiCaseGraph = new Fennoro.Log.Viewer.WindowsUI.Logs.Markup.TypeSpecific.ValueGraphMarkup(tests); }
            public IGKOLJBDCJAEKIJOOPEJMPHBEJKJACCDGOEA SingleCaseGraph { get; }
            public JOCGJBNBIBOEINFHDCNIJLOPPNJPOLINEIOM MultiCaseGraph { get; }
            public bool PrintAllCases { get; set; }
            /// <summary>
            /// Null, so the views run without an owning log graph.
            /// </summary>
            public ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC ParentLogGraph => null;
            public PrintType PrintType { get; set; }
            public System.Drawing.Size FormSize { get; set; }
            public System.Drawing.Point FormLocation { get; set; }
            public FormWindowState FormWindowState { get; set; }
            /// <summary>
            /// Throws when asked for a window; tests that need one use the program's own log from
            /// the HPT log graph.
            /// </summary>
            public GARRARIX.HOMGLEIOHKIPBHOAMHFBBBENKOJANHIBHGCF ShowForm(GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN owner) => throw new NotSupportedException();
            public void SaveSwlData(bool askUser) { }
            public void LoadSwlData(bool primary, bool secondary) { }
            /// <summary>
            /// Saving and loading do nothing and points are never dirty, so no view asks to save.
            /// </summary>
            public bool SwlPointsDirty => false;
            public IList<IList<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI>> Cases => tests.Cases;
            public IList<float> Depths => tests.Depths;
            public FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH ParentLog => tests.ParentLog;
            public string Name => tests.Name;
            public int SwlPointsCount => tests.SwlPointsCount;
            /// <summary>
            /// Both events keep no handlers, so nothing is notified of point changes through this
            /// log.
            /// </summary>
            public event EventHandler SwlPointsCountChanged { add { } remove { } }
            public event EventHandler SwlPointsChanged { add { } remove { } }
            public LogType LogType => tests.LogType;
            public IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP LogTypeGeneral => tests.LogTypeGeneral;
            public GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI LogTypeSpecific => tests.LogTypeSpecific;
            /// <summary>
            /// Disposes the two markups it created; each test owns the log through using.
            /// </summary>
            public void Dispose() { SingleCaseGraph.Dispose(); MultiCaseGraph.Dispose(); }
        }

        [Fact]
        public void SingleCaseView_DepthAndTestListsPickTheCurve_SwlMarkingOnlyWhereTheTestHasAPoint()
        {
            NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK tests = DissipationTests();
            tests.Cases[1][0].SwlPointIndex = 0;
            using (var log = new SwlLog(tests))
            using (var view = new HptDissipationSingleCaseControl(log))
            {
                // The second combo box in control order is the depth list.
                ComboBox depths = view.Controls.OfType<ComboBox>().ElementAt(1);
                NumericUpDown test = view.Controls.OfType<NumericUpDown>().Single();
                CheckBox swl = view.Controls.OfType<CheckBox>().Single();
                var line = (IDictionary<float, float>)view.HFLAFPPPJLPCOCCDEFPICJAPNPOOJJFHPLKO().GraphLines[0];

                Assert.Equal(PrintType.HptDissipationSingleCase, view.PrintType);
                Assert.Equal(2, depths.Items.Count);
                // There are two tests at depth 10, so the counter runs 1 to 2, one-based.
                Assert.Equal(2m, test.Maximum);
                // The first test at 10 has no SWL point, because only Cases[1][0] was given one.
                Assert.False(swl.Enabled);

                // Counter value 2 is test index 1, whose HPT is 7.
                test.Value = 2;
                Assert.Equal(1, log.SingleCaseGraph.CaseInd);
                Assert.Equal(new[] { 7f }, line.Values);

                // Another depth starts at its first test, the only one at 20, which has an SWL point.
                depths.SelectedIndex = 1;
                // The counter goes back to 1, and its maximum drops to 1 because depth 20 holds a
                // single test.
                Assert.Equal(1m, test.Value);
                Assert.Equal(1m, test.Maximum);
                Assert.Equal(1, log.SingleCaseGraph.DepthInd);
                Assert.Equal(new[] { 10f }, line.Values);
                Assert.True(swl.Enabled);
            }
        }
        [Fact]
        public void MultiCaseView_DrawsEveryTestOfTheChosenDepth_DepthChangeQueued()
        {
            using (var log = new SwlLog(DissipationTests()))
            using (var view = new Fennoro.Apps.HptDissipation.MultiCaseMainForm(log))
            {
                ComboBox depths = view.Controls.OfType<ComboBox>().ElementAt(1);
                var lines = view.HFLAFPPPJLPCOCCDEFPICJAPNPOOJJFHPLKO().GraphLines;
                Assert.Equal(PrintType.HptDissipationMultiCase, view.PrintType);
                // One line is drawn per test at depth 10.
                Assert.Equal(2, lines.Count);
                // The test counter is hidden because every test of the depth is drawn.
                Assert.False(view.Controls.OfType<NumericUpDown>().Single().Visible);

                // Reading Handle creates the window handle, so the queued depth change can be
                // posted and then run by DoEvents.
                IntPtr handle = view.Handle;
                depths.SelectedIndex = 1;
                // The change is queued, so the markup still shows depth 0 until messages are
                // pumped.
                Assert.Equal(0, log.MultiCaseGraph.DepthInd);
                Application.DoEvents();
                Assert.Equal(1, log.MultiCaseGraph.DepthInd);
                // Depth 20 has one test, so one line is drawn.
                Assert.Single(lines);

                // Units changed twice while detached: reattached, the axis is carried over from the unit it was drawn in.
                var graph = view.HFLAFPPPJLPCOCCDEFPICJAPNPOOJJFHPLKO();
                float max = graph.YAxis.Max;
                // Changing to metric and back while detached must leave the axis maximum as it was
                // drawn in English units.
                log.MultiCaseGraph.DetachFromGraph();
                var units = bootstrapper.Container.Resolve<EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>();
                units.DefaultUnitType = UnitSystem.Metric;
                units.DefaultUnitType = UnitSystem.English;
                log.MultiCaseGraph.AttachToGraph(graph);
                Assert.Equal(max, graph.YAxis.Max);
            }
        }
        [Fact]
        public void DissipationWindow_OnePerLog_OpensOnTheSavedView_KeepsItsSizeOnTheLog()
        {
            // This test uses the program's log because ShowForm on SwlLog throws.
            var hptLog = (NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG)DissipationTests().ParentLog;
            // The graph resolved for the HPT log owns the dissipation log graph.
            var hptGraph = (ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC)bootstrapper.Container.Resolve<Func<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>>()(hptLog);
            DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC log = hptGraph.DissipationLogGraph;
            var doc = bootstrapper.Container.Resolve<GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>();
            // The saved view is multi-case, so the window opens on that view.
            log.PrintType = PrintType.HptDissipationMultiCase;

            GARRARIX.HOMGLEIOHKIPBHOAMHFBBBENKOJANHIBHGCF window = log.ShowForm(doc);
            try
            {
                // A second show returns the same window while it is open.
                Assert.Same(window, log.ShowForm(doc));
                Assert.True(window.Controls.OfType<Fennoro.Apps.HptDissipation.MultiCaseMainForm>().Single().Visible);
                Assert.False(window.Controls.OfType<HptDissipationSingleCaseControl>().Single().Visible);

                // The window is sized above its minimum so the size is kept as given, and the log
                // records it.
                window.Size = new System.Drawing.Size(window.MinimumSize.Width + 300, window.MinimumSize.Height + 200);
                Assert.Equal(window.Size, log.FormSize);
                // Minimizing is not recorded, so the log keeps Normal.
                window.WindowState = FormWindowState.Minimized;
                Assert.Equal(FormWindowState.Normal, log.FormWindowState);

                // Closed, the log lets go of the window: the next show builds a new one.
                window.Close();
                window = log.ShowForm(doc);
                // The new window takes the size the log kept.
                Assert.Equal(log.FormSize, window.Size);
            }
            finally
            {
                // Closes whichever window is current, even when an assert fails.
                window.Close();
            }
        }
        [Fact]
        public void SingleCaseView_SwlPointSetFromTheCurvesMenu_AtTheClickedTime_LogGoesToTheSwlWindow()
        {
            NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK tests = DissipationTests();
            var hptGraph = (ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC)bootstrapper.Container.Resolve<Func<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>>()((NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG)tests.ParentLog);
            DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC log = hptGraph.DissipationLogGraph;
            var doc = bootstrapper.Container.Resolve<GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>();
            GARRARIX.HOMGLEIOHKIPBHOAMHFBBBENKOJANHIBHGCF window = log.ShowForm(doc);
            try
            {
                var view = window.Controls.OfType<HptDissipationSingleCaseControl>().Single();
                SingleLineGraph graph = view.HFLAFPPPJLPCOCCDEFPICJAPNPOOJJFHPLKO();
                // A right click on the HPT curve at time 2, then the menu's first item ("SWL point here").
                typeof(Graph).GetField("currentContext", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(graph,
                    new GraphContext { ContextType = GraphContextType.GraphLine, ContextObject = graph.GraphLines[0], Value = new System.Drawing.PointF(2f, 5f) });
                // The opening handler is run by reflection with the context set above, so the menu
                // is built as for a right click on the curve at time 2.
                typeof(Graph).GetMethod("ContextMenuStripOnOpening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(graph, null);
                var item = graph.MGCOCGLEMPIBGPJEPPEECLIOODKEINFMKAEO()[0];
                Assert.True(item.Enabled);
                item.PerformClick();

                // Time 2 is the second point of the first test (times 0 and 2), so the SWL index
                // becomes 1.
                Assert.Equal(1, tests.Cases[0][0].SwlPointIndex);
                // Setting a point adds this log to the SWL document's logs.
                Assert.Contains(log, doc.HptSwlDoc.Logs);
                // The shown test now has a point, so the SWL check box is enabled.
                Assert.True(view.Controls.OfType<CheckBox>().Single().Enabled);
                // Unsaved points: closing the SWL window would ask for a data-set name, so it is only hidden.
                Assert.True(log.SwlPointsDirty);
                doc.HptSwlDoc.GetForm().Hide();
            }
            finally
            {
                window.Close();
            }
        }

        [Fact]
        public void DissipationWindow_SwitchedFromTheSingleCase_ShowsTheMultiCaseViewInItself()
        {
            NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK tests = DissipationTests();
            var hptGraph = (ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC)bootstrapper.Container.Resolve<Func<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>>()((NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG)tests.ParentLog);
            GARRARIX.HOMGLEIOHKIPBHOAMHFBBBENKOJANHIBHGCF window = hptGraph.DissipationLogGraph.ShowForm(bootstrapper.Container.Resolve<GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>());
            try
            {
                // No saved view was set, so the window opens on the single-case view.
                Assert.True(window.Controls.OfType<HptDissipationSingleCaseControl>().Single().Visible);
                var multi = window.Controls.OfType<Fennoro.Apps.HptDissipation.MultiCaseMainForm>().Single();
                // Away from the screen's corner, where a view left outside the window would also sit.
                window.Location = new System.Drawing.Point(200, 150);
                // The toolbar button tagged with the multi-case view switches the window to that
                // view.
                window.Controls.OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripButton>()).Single(b => b.Tag == (object)multi).PerformClick();

                Assert.True(multi.Visible);
                // The view's top-left on screen matches its location in the window mapped to the
                // screen, so the view sits inside this window.
                Assert.Equal(window.PointToScreen(multi.Location), multi.PointToScreen(System.Drawing.Point.Empty));
                // The view draws the two tests at the first depth.
                Assert.Equal(2, multi.HFLAFPPPJLPCOCCDEFPICJAPNPOOJJFHPLKO().GraphLines.Count);
            }
            finally
            {
                window.Close();
            }
        }
    }
}
