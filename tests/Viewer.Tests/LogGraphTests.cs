/*
 * Exercises the viewer's Unity container setup end to end. Each test builds its own bootstrapper
 * and resolves services from its container. It writes temporary tab-separated .dat logs whose
 * column count comes from the container's default layout for the log type, then opens them through
 * the resolved loader. Single-log tests turn a log into a log graph with the container's Func
 * factory, attach it to a new StackedLineGraph and inspect panels and lines; cross-section tests
 * add logs to a resolved viewer's Logs list. Temporary files are deleted in finally blocks, and
 * the synchronization context and unit system that two tests change are put back.
 */
using EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Fennoro.Log.Data;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    /// <summary>
    /// Tests share no fields: each one creates and disposes its own bootstrapper, so a registration
    /// replaced in one test stays in that test's container.
    /// </summary>
    public class LogGraphTests
    {
        [Fact]
        public void StartUpServiceRegistersTheHptValueTypesOnce()
        {
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                var start = bootstrapper.Container.Resolve<GOGNFFKCFFJBFFBANGCBNMOOAIOPCNKIANMB>();
                // Initialize fills the registry resolved on the next line; the registry is
                // resolved after it so the check sees the registered types.
                start.Initialize();
                var registry = bootstrapper.Container.Resolve<DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE>();
                // Compared by runtime Type, because the registry holds value type instances while
                // HptValueTypes.ByKey's values are Type objects.
                var types = registry.ValueTypes.Select(t => t.GetType()).ToList();
                foreach (var type in HydrostaticValueTypes.HptValueTypes.ByKey.Values)
                {
                    Assert.Contains(type, types);
                }
                // A second Initialize must throw InvalidOperationException rather than register
                // the same types a second time.
                Assert.Throws<InvalidOperationException>(() => start.Initialize());
            }
        }
    
        [Fact]
        public void LoaderFromTheProgramsContainerOpensALogOfTheChosenType()
        {
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                var c = bootstrapper.Container;
                // Two rows are written, so the opened log's DataTable must hold exactly 2 entries.
                string dat = WriteHptLog(c, 2);
                try
                {
                    // The LogType argument decides the class of the returned log: Hpt must give
                    // JEHKDOIHEFLOBMGLOGBNPOLJBLBBNMKMLDOI.
                    var log = c.Resolve<OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG>().CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dat, LogType.Hpt);
                    Assert.IsType<JEHKDOIHEFLOBMGLOGBNPOLJBLBBNMKMLDOI>(log);
                    Assert.Equal(2, log.DataTable.Count);
                }
                finally { File.Delete(dat); }
            }
        }
    
        [Fact]
        public void OpenedLogGetsItsGraphWhosePanelsFollowTheLogTypesDefaultCharts()
        {
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                var c = bootstrapper.Container;
                // Read before any log is opened: the HPT entry of the container's per-type
                // defaults supplies the chart count and first column type that the built graph is
                // checked against.
                var general = c.Resolve<DRARENEX.FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>().HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.Hpt];
                string dat = WriteHptLog(c, 3);
                try
                {
                    var log = c.Resolve<OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG>().CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dat, LogType.Hpt);
                    // The container hands out a Func from a log to a log graph; calling it with
                    // the opened log builds the graph.
                    var graph = (EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP)c.Resolve<Func<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>>()(log);
                    // An HPT log (with hydrostatics) gets the HPT graph, not the plain log graph.
                    Assert.IsType<MMEPNGNBCPHMGFDFDHNDHOGILEFOHMPFLIPM>(graph);
                    var stack = new Fennoro.Components.Graphing.StackedLineGraph();
                    // Attaching builds the panels into the given stack, and Graph must then return
                    // that same stack instance.
                    graph.AttachToGraph(stack);
                    Assert.Same(stack, graph.Graph);
                    // One panel per default chart of the HPT defaults read before the log was
                    // opened.
                    Assert.Equal(general.DKEDHFBDBGKDMCGCMDDOHJEHOBGEPMMLLMGI(), stack.Count);
                    // The first panel's primary type, seen as
                    // FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ, must carry the first column type of
                    // the defaults.
                    Assert.Equal(general.MNFBLDCBGLPNFPMKPOLFPPENGBBOPCGGNKIJ()[0], ((DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ)graph.GetGraphPrimaryType(0)).ColumnType);
                    // Three rows were written, so the first line of the first panel holds 3
                    // points.
                    Assert.Equal(3, stack[0].GraphLines[0].Count);
                    // Each plotted type's plot style is bound to its line: a new colour on the line reaches the style.
                    stack[0].GraphLines[0].LineColor = System.Drawing.Color.Teal;
                    // PlotStyles is keyed by the panel's primary type object, so the lookup uses
                    // the same object GetGraphPrimaryType returns.
                    Assert.Equal(System.Drawing.Color.Teal, graph.PlotStyles[graph.GetGraphPrimaryType(0)].LineColor);
                }
                finally { File.Delete(dat); }
            }
        }
    
        [Fact]
        public void LogGraphMovedToAnotherGraphStillReportsGraphChanges()
        {
            // Graph changes are posted to the UI thread, as in the program: the window's message loop delivers them.
            var previous = System.Threading.SynchronizationContext.Current;
            // The context is per thread, so it is set before anything is built and put back in
            // finally; otherwise the test runner's thread would keep the WinForms context.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                var c = bootstrapper.Container;
                string dat = WriteHptLog(c, 2);
                try
                {
                    var graph = c.Resolve<Func<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>>()(c.Resolve<OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG>().CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dat, LogType.Hpt));
                    int changes = 0;
                    graph.GraphChanged += (s, e) => changes++;
                    graph.AttachToGraph(new Fennoro.Components.Graphing.StackedLineGraph());
                    // DoEvents pumps the posted messages so GraphChanged handlers run before the
                    // count is checked.
                    System.Windows.Forms.Application.DoEvents();
                    Assert.NotEqual(0, changes);
                    // Reset so the second check counts only events raised after the move to the
                    // second stack, not any left from the first attach.
                    changes = 0;
                    graph.AttachToGraph(new Fennoro.Components.Graphing.StackedLineGraph());
                    System.Windows.Forms.Application.DoEvents();
                    Assert.NotEqual(0, changes);
                }
                finally { File.Delete(dat); System.Threading.SynchronizationContext.SetSynchronizationContext(previous); }
            }
        }

        [Fact]
        public void LogOpenedTwiceBuildsOneLogGraphEachTime()
        {
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                var c = bootstrapper.Container;
                string dat = WriteHptLog(c, 2);
                try
                {
                    // Every log graph takes the panel-graph factory once when it is built: count those.
                    int built = 0;
                    // The container's own panel-graph factory is kept so the replacement
                    // registration below can still hand it out.
                    var panels = c.Resolve<Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, Fennoro.Log.Graph.ILogStackedGraph>>();
                    // Each resolution of the Func type now runs this lambda, which counts it and
                    // returns the original factory, so graphs are built as before and only the
                    // resolutions are counted.
                    c.RegisterFactory<Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, Fennoro.Log.Graph.ILogStackedGraph>>(x => { built++; return panels; });
                    // Resolved after the re-registration, so every log graph it builds resolves
                    // the counting registration.
                    var open = c.Resolve<Func<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>>();
                    for (int n = 1; n <= 2; n++)
                    {
                        open(c.Resolve<OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG>().CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dat, LogType.Hpt));
                        // After the nth open exactly n resolutions: each built graph resolves the
                        // panel-graph factory once, and a second open of the same file builds a
                        // second graph.
                        Assert.Equal(n, built);
                    }
                }
                finally { File.Delete(dat); }
            }
        }
    
        [Fact]
        public void NewSecondaryLogRefillsThePanelLineThatReadsIt()
        {
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                var c = bootstrapper.Container;
                // Row counts 2, 3 and 4 differ, so a line's point count shows which of the three
                // logs it was filled from.
                var dats = new[] { WriteLog(c, LogType.Hpt, 2), WriteLog(c, LogType.EC, 3), WriteLog(c, LogType.EC, 4) };
                try
                {
                    var loader = c.Resolve<OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG>();
                    var hpt = loader.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dats[0], LogType.Hpt);
                    var ec = loader.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dats[1], LogType.EC);
                    // The panel-graph factory is applied straight to the HPT log, without the
                    // outer log graph.
                    var graph = c.Resolve<Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, Fennoro.Log.Graph.ILogStackedGraph>>()(hpt);
                    var stack = new Fennoro.Components.Graphing.StackedLineGraph();
                    graph.AttachToGraph(stack);
                    // The 3-row EC log is the secondary log when the alternate type is chosen
                    // below.
                    graph.SecondaryLog = ec;
                    // The first chart's alternate line shows a type only the EC log has.
                    graph.SetGraphTypes(0, graph.GetGraphPrimaryType(0), c.Resolve<DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE>().ValueTypes.First(t => t.IsAvailableForLog(ec) && !t.IsAvailableForLog(hpt)));
                    graph.SecondaryLog = loader.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dats[2], LogType.EC);
                    Assert.Equal(4, stack[0].GraphLines[1].Count);
                }
                finally { foreach (var dat in dats) { File.Delete(dat); } }
            }
        }

        [Fact]
        public void TitleChangeOfAPanelTypeThatIsNoColumnRetitlesThePanel()
        {
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                var c = bootstrapper.Container;
                string dat = WriteHptLog(c, 2);
                try
                {
                    // Initialize registers the value types, which the registry lookup below
                    // depends on to find the hydrostatic pressure type.
                    c.Resolve<GOGNFFKCFFJBFFBANGCBNMOOAIOPCNKIANMB>().Initialize();
                    var hpt = c.Resolve<OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG>().CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dat, LogType.Hpt);
                    var graph = c.Resolve<Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, Fennoro.Log.Graph.ILogStackedGraph>>()(hpt);
                    var stack = new Fennoro.Components.Graphing.StackedLineGraph();
                    graph.AttachToGraph(stack);
                    // The first panel shows the hydrostatic pressure, and the log reports a new title for it.
                    var vt = c.Resolve<DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE>().ValueTypes.OfType<HydrostaticValueTypes.HydrostaticPressureValueType>().First();
                    graph.SetGraphType(0, vt);
                    // The handler is non-public, so it is called through reflection with hpt as
                    // the target, which therefore has to be a
                    // KPAIEDOKOEOHNBNNCJMCPGPLPPLADECJJHDB.
                    typeof(DRARENEX.KPAIEDOKOEOHNBNNCJMCPGPLPPLADECJJHDB).GetMethod("OnValueTypeTitleChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(hpt, new object[] { vt });
                    // The panel's Y axis text must equal the graph's current title for that type.
                    Assert.Equal(graph.GetValueTypeTitle(vt), stack[0].YAxis.Text);
                }
                finally { File.Delete(dat); }
            }
        }

        [Fact]
        public void CrossSectionShowsOneChartPerLogInListOrder()
        {
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                var c = bootstrapper.Container;
                // Logs of 2 and 3 rows, so each chart's point count tells which log it shows.
                var dats = new[] { WriteHptLog(c, 2), WriteHptLog(c, 3) };
                try
                {
                    var loader = c.Resolve<OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG>();
                    var viewer = c.Resolve<DLCDHKEPMGBINHDCHPEBBLIAHDKGIGCCDCII>();
                    var stack = new Fennoro.Components.Graphing.StackedLineGraph();
                    // Attached before any log is added, so each Add has to create its chart in the
                    // stack.
                    viewer.AttachToGraph(stack);
                    for (int k = 0; k < dats.Length; k++)
                    {
                        viewer.Logs.Add(loader.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dats[k], LogType.Hpt));
                    }
                    Assert.Equal(2, stack.Count);
                    // Charts follow list order: the first log's 2 points, then the second log's 3.
                    Assert.Equal(new[] { 2, 3 }, stack.Select(g => g.GraphLines[0].Count));
                    // Removing the first log removes its chart; the single chart left has the 3
                    // points of the second log.
                    viewer.Logs.RemoveAt(0);
                    Assert.Equal(3, Assert.Single(stack).GraphLines[0].Count);
                }
                finally { foreach (var dat in dats) { File.Delete(dat); } }
            }
        }

        [Fact]
        public void CrossSectionFollowsAUnitChangeWhenALogLacksTheAlternateType()
        {
            // The helper supplies the container, a viewer holding the HPT log then the EC log, the
            // attached stack and the EC log.
            WithHptAndEcLogs((c, viewer, stack, ec) =>
            {
                // An alternate type only the HPT log has, so the EC log's chart keeps one line.
                viewer.AltValueType = viewer.Logs.AllowedValueTypes.First(t => t != viewer.PriValueType && !DRARENEX.ODPFECJPCDDFOGKHFPABFDGFAKEODOLFFKBG.CPAPHHOMMLADPJDCFJOADLCADPPPJOHEMEJF(t, ec));
                // The HPT chart draws its primary and alternate lines (2), the EC chart only its
                // primary line (1).
                Assert.Equal(new[] { 2, 1 }, stack.Select(g => g.GraphLines.Count));
                var units = c.Resolve<DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>();
                var before = units.DefaultUnitType;
                // Flips between English and Metric, so there is a unit change whichever system the
                // saved settings held.
                units.DefaultUnitType = before == UnitSystem.English ? UnitSystem.Metric : UnitSystem.English;
                // The unit system is saved in the user's settings: the one found is put back for the tests after.
                try { Assert.Equal(new[] { 2, 1 }, stack.Select(g => g.GraphLines.Count)); }
                finally { units.DefaultUnitType = before; }
            });
        }

        [Fact]
        public void CrossSectionRemovesALogWhoseChartHasNoLines()
        {
            WithHptAndEcLogs((c, viewer, stack, ec) =>
            {
                // A primary type only the HPT log has and no alternate: the EC log's chart has no line.
                viewer.PriValueType = viewer.Logs.AllowedValueTypes.First(t => !DRARENEX.ODPFECJPCDDFOGKHFPABFDGFAKEODOLFFKBG.CPAPHHOMMLADPJDCFJOADLCADPPPJOHEMEJF(t, ec));
                // The HPT chart keeps its one primary line, and the EC chart has none.
                Assert.Equal(new[] { 1, 0 }, stack.Select(g => g.GraphLines.Count));
                // Removing the EC log, whose chart is empty, must leave one chart that still has
                // exactly one line.
                viewer.Logs.RemoveAt(1);
                Assert.Single(Assert.Single(stack).GraphLines);
            });
        }

        // The cross-section with an HPT log and an EC log, each in its own chart.
        private static void WithHptAndEcLogs(Action<IUnityContainer, DLCDHKEPMGBINHDCHPEBBLIAHDKGIGCCDCII, Fennoro.Components.Graphing.StackedLineGraph, DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> body)
        {
            // The body runs inside the try, so both files are deleted even when one of its
            // assertions fails.
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                var c = bootstrapper.Container;
                var dats = new[] { WriteLog(c, LogType.Hpt, 2), WriteLog(c, LogType.EC, 3) };
                try
                {
                    var loader = c.Resolve<OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG>();
                    var viewer = c.Resolve<DLCDHKEPMGBINHDCHPEBBLIAHDKGIGCCDCII>();
                    var stack = new Fennoro.Components.Graphing.StackedLineGraph();
                    viewer.AttachToGraph(stack);
                    // HPT is added first, so stack[0] is the HPT chart and stack[1] the EC chart
                    // in the callers' assertions.
                    viewer.Logs.Add(loader.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dats[0], LogType.Hpt));
                    var ec = loader.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dats[1], LogType.EC);
                    viewer.Logs.Add(ec);
                    body(c, viewer, stack, ec);
                }
                finally { foreach (var dat in dats) { File.Delete(dat); } }
            }
        }

        // A .dat of the type's default layout, as WriteHptLog.
        private static string WriteLog(IUnityContainer c, LogType type, int rows)
        {
            // A new GUID in each name, so no two calls or tests share a file.
            string dat = Path.Combine(Path.GetTempPath(), "loggraph-" + Guid.NewGuid().ToString("N") + ".dat");
            // The column count is that of the type's default layout in the container, so each row
            // has exactly as many fields as that layout.
            int columns = c.Resolve<DRARENEX.FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>().HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[type]
                .EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP().NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count;
            // Row d (from 1) has d + i/10 in column i, with one decimal and invariant culture: row
            // 2 of a 3-column layout is "2.0\t2.1\t2.2". The first column therefore reads 1, 2, …
            // down the rows.
            File.WriteAllLines(dat, Enumerable.Range(1, rows).Select(d => string.Join("\t", Enumerable.Range(0, columns).Select(i => (d + i / 10f).ToString("0.0", CultureInfo.InvariantCulture)))));
            return dat;
        }

        // An HPT .dat of the given number of rows (depths 1, 2, …), every column of the layout filled.
        private static string WriteHptLog(IUnityContainer c, int rows) => WriteLog(c, LogType.Hpt, rows);
    }
}
