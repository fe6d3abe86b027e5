/*
 * Tests the viewer's tool windows and helpers: which files the pack form picks and how it lists
 * them, how the export size dialog converts between user units and inches, the pixel size of
 * exported pictures, the trace filter's damping, when a secondary CPT can be attached, the SWL
 * graph kinds and their units, and how graph export resolves from the Unity container. Small
 * private classes implement the dialog's interfaces and record what the code under test hands
 * them, so the tests can check sizes, options and bounds afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using DataPacker;
using ECUFlasher.Logger;
using Fennoro.Log.Data;
using Fennoro.Log.Data.Providers.Masked;
using Fennoro.Log.Data.Seismic;
using Fennoro.Apps.DisplayLog.Log;
using Unity;
using Xunit;

public class ToolWindowTests
{
    // PackForm: the README's data files and the autosave files are picked by name (not path).
    [Fact]
    public void PackFormPicksFilesNamedLikeTheChosenOne()
    {
        // A fresh GUID-named folder keeps runs apart; the finally block deletes it with everything
        // in it.
        string dir = Path.Combine(Path.GetTempPath(), "h9pack" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            // S011.fff.* share the chosen file's name, S012 differs by one digit, S011.txt does
            // not fit the pattern, and au1234 has four digits where the pattern wants five.
            foreach (string name in new[] { "S011.fff.rei", "S011.fff.ctph", "S011.fff.dat", "S012.fff.dat", "S011.txt", "au12345.ads", "au12345.001", "au1234.ads" })
                File.WriteAllText(Path.Combine(dir, name), "x");
            // IsPackedWith is private and static, so reflection reaches it; its arguments are the
            // candidate path, the chosen path and the name pattern.
            MethodInfo packedWith = typeof(PackForm).GetMethod("IsPackedWith", BindingFlags.NonPublic | BindingFlags.Static);
            // Names are sorted so the asserts do not depend on the order Directory.GetFiles
            // returns.
            Func<string, string, string[]> pick = (chosen, pattern) => Directory.GetFiles(dir)
                .Where(f => (bool)packedWith.Invoke(null, new object[] { f, Path.Combine(dir, chosen), pattern }))
                .Select(Path.GetFileName).OrderBy(n => n).ToArray();

            // Choosing S011.fff.rei picks the three S011.fff files but not S012.fff.dat or
            // S011.txt.
            Assert.Equal(new[] { "S011.fff.ctph", "S011.fff.dat", "S011.fff.rei" }, pick("S011.fff.rei", "^.{3}[0-9].fff$"));
            // A chosen file whose name does not fit the pattern picks nothing, not even itself.
            Assert.Empty(pick("S011.txt", "^.{3}[0-9].fff$"));
            Assert.Equal(new[] { "au12345.001", "au12345.ads" }, pick("au12345.ads", "^au[0-9]{5}$"));
            // au1234 has only four digits, so the five-digit pattern refuses it and nothing is
            // picked.
            Assert.Empty(pick("au1234.ads", "^au[0-9]{5}$"));
            using (var form = new PackForm())
            {
                Assert.NotNull(form.Icon);
                // A repaint keeps one row for each listed file.
                typeof(PackForm).GetField("dataFiles", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Directory.GetFiles(dir).ToList());
                MethodInfo paint = typeof(PackForm).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance);
                // Painting twice checks that a repaint replaces the file rows rather than adding a
                // second set.
                using (var g = form.CreateGraphics())
                    for (int i = 0; i < 2; i++)
                        paint.Invoke(form, new object[] { new System.Windows.Forms.PaintEventArgs(g, form.ClientRectangle) });
                // Eight labels containing a dot, one per file name, remain after two paints.
                Assert.Equal(8, form.Controls.OfType<System.Windows.Forms.Label>().Count(l => l.Text.Contains(".")));
            }
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// Show copies ExportSize into Shown, so the test sees the size as the dialog set it in user
    /// units, and returns Accept to simulate OK or Cancel.
    /// </summary>
    private class View : IExportSizeView
    {
        public bool Accept = true;
        public SizeF Shown;
        public IEnumerable<string> GraphNames { get; set; }
        public int MaxGraphRangeCount { get; set; }
        public int GraphRangeStart { get; set; }
        public int GraphRangeCount { get; set; }
        /// <summary>
        /// The dialog may subscribe, but no range change is ever raised here.
        /// </summary>
        public event EventHandler GraphRangeChanged { add { } remove { } }
        public SizeF ExportSize { get; set; }
        public SizeF MinExportSize { get; set; }
        public string SizeUnits { get; set; }
        public float GraphFontSize => 10f;
        public void UseExporterAndUnits(IGraphExporter exporter, IMaskedDataProvider units) { }
        public bool Show() { Shown = ExportSize; return Accept; }
    }

    private class Units : IMaskedDataProvider
    {
        public UnitSystem DefaultUnitType { get; set; }
    }

    private class Files : IGraphExportFileDialog
    {
        public string Name;
        public string GetExportFileName() => Name;
    }

    /// <summary>
    /// Serves as both the exporter, recording each export's options, and the renderer, recording
    /// the bounds it was asked to draw into.
    /// </summary>
    private class Exporter : IGraphExporter, IGraphRenderer
    {
        public List<GraphExportOptions> Exports = new List<GraphExportOptions>();
        public RectangleF Drawn;
        public IGraphRenderer Graph { get; set; }
        public void Export(string fileName, GraphExportOptions options) => Exports.Add(options);
        public void Export(string fileName, GraphExportOptions options, float fontSize) => Exports.Add(options);
        public void DrawGraph(Graphics graphics, RectangleF bounds, GraphExportOptions options, float fontSize) => Drawn = bounds;
    }

    // The size dialog shows metric sizes in cm (minimum included) and exports inches; English
    // sizes stay inches; a cancelled view or file dialog exports nothing.
    [Fact]
    public void ExportSizeDialogShowsUserUnitsAndExportsInches()
    {
        var view = new View { GraphRangeStart = 1, GraphRangeCount = 2 };
        var exporter = new Exporter();
        var files = new Files { Name = "graph.png" };
        var units = new Units { DefaultUnitType = UnitSystem.Metric };
        var dialog = new ExportSizeDialog(view, files, exporter, units);

        // The minimum-size callback gets (start 1, count 2) and returns (2, 1) inches; in cm that
        // is 5.08 by 2.54.
        dialog.Show(new SizeF(2f, 1f), (start, count) => new SizeF(count, start));
        Assert.Equal("cm", view.SizeUnits);
        // 2 by 1 inches shows as 5.08 by 2.54 cm, at 2.54 cm per inch.
        Assert.Equal(5.08f, view.Shown.Width, 2);
        Assert.Equal(2.54f, view.Shown.Height, 2);
        Assert.Equal(5.08f, view.MinExportSize.Width, 2);
        // The exported size is back in inches (5.08 cm gives 2), and the range start 1 is passed
        // on.
        Assert.Equal(2f, exporter.Exports.Single().Size.Width, 2);
        Assert.Equal(1, exporter.Exports.Single().RangeStart);

        units.DefaultUnitType = UnitSystem.English;
        // With English units no conversion happens: the view shows inches and 2 is exported as 2.
        dialog.Show(new SizeF(2f, 1f), (start, count) => SizeF.Empty);
        Assert.Equal("inches", view.SizeUnits);
        Assert.Equal(2f, exporter.Exports.Last().Size.Width, 2);

        // A null file name means the file dialog was cancelled; nothing may be exported.
        files.Name = null;
        dialog.Show(new SizeF(2f, 1f), (start, count) => SizeF.Empty);
        // The view returning false means the size dialog was cancelled, so the export count stays
        // at 2.
        view.Accept = false;
        files.Name = "graph.png";
        dialog.Show(new SizeF(2f, 1f), (start, count) => SizeF.Empty);
        Assert.Equal(2, exporter.Exports.Count);
    }

    // The picture is the size in inches at 300 dpi; the renderer draws in hundredths of an inch.
    [Fact]
    public void GraphExporterWritesThreeHundredDpiPicture()
    {
        string file = Path.Combine(Path.GetTempPath(), "h9export" + Guid.NewGuid().ToString("N") + ".png");
        var renderer = new Exporter();
        try
        {
            // 1 by 0.5 inches at 300 dpi gives a 300 by 150 pixel picture.
            new GraphExporter { Graph = renderer }.Export(file, new GraphExportOptions { Size = new SizeF(1f, 0.5f) });
            using (var image = Image.FromFile(file))
                Assert.Equal(new Size(300, 150), image.Size);
            // The renderer's bounds are in hundredths of an inch: 1 inch gives 100, 0.5 gives 50.
            Assert.Equal(100f, renderer.Drawn.Width, 1);
            Assert.Equal(50f, renderer.Drawn.Height, 1);
        }
        finally
        {
            File.Delete(file);
        }
    }

    // The trace filter is a low-pass: a steady trace passes, a fast wobble is damped (more by
    // four poles than by two); an unknown filter kind gives null.
    [Fact]
    public void TraceFilterPassesSteadyValuesAndDampsFastOnes()
    {
        double[] steady = Enumerable.Repeat(1.0, 400).ToArray();
        // sin(i·π/2) repeats 0, 1, 0, −1, a wobble with a period of four samples.
        double[] wobble = Enumerable.Range(0, 400).Select(i => Math.Sin(i * Math.PI / 2)).ToArray();
        Func<ButterworthFilters, double[], double[]> run = (kind, values) =>
            NBJLPDKNIEBJKMANGMNENIPBLDIFFIJGCKIM.FOLHJOIFMEDAFONDMIPEGPLPEOPOAMCEANKK.FilterData(kind, values, 50, 1000);

        // After 400 samples of 1.0 the output must have settled at 1.0 to three decimals.
        Assert.Equal(1.0, run(ButterworthFilters.TwoPole, steady).Last(), 3);
        Assert.Equal(1.0, run(ButterworthFilters.FourPole, steady).Last(), 3);
        // The first 200 samples are skipped so the filter's start-up transient does not count
        // toward the peak.
        double two = run(ButterworthFilters.TwoPole, wobble).Skip(200).Max(Math.Abs);
        double four = run(ButterworthFilters.FourPole, wobble).Skip(200).Max(Math.Abs);
        Assert.True(two < 0.05 && four < two);
        // The overload without a filter kind must give exactly the two-pole result.
        Assert.Equal(NBJLPDKNIEBJKMANGMNENIPBLDIFFIJGCKIM.FOLHJOIFMEDAFONDMIPEGPLPEOPOAMCEANKK.FilterData(steady, 50, 1000), run(ButterworthFilters.TwoPole, steady));
        // 7 is not a defined ButterworthFilters member, so no filter runs and null comes back.
        Assert.Null(run((ButterworthFilters)7, steady));
    }

    // Attach secondary CPT: offered only for depth-indexed logs that are no CPT/CPT-Gregg/Pelraro
    // log; the picked CPT becomes the card's secondary log; a refused card asks nothing.
    [Fact]
    public void SecondaryCptGoesOnlyOnDepthLogsThatAreNoCpt()
    {
        // Each stub answers members from its Values dictionary, keyed by member name;
        // ShowImportCpt returns the prepared CPT log.
        var page = new Viewer.Tests.Stub<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO>();
        var cpt = new Viewer.Tests.Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>().Object;
        page.Values["ShowImportCpt"] = cpt;
        Func<LogType, ColumnType, Viewer.Tests.Stub<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG>> card = (type, index) =>
        {
            var general = new Viewer.Tests.Stub<DRARENEX.IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP>();
            // The general log type reports the given column as its index column.
            general.Values["NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC"] = index;
            var log = new Viewer.Tests.Stub<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG>();
            log.Values["get_LogType"] = type;
            log.Values["get_LogTypeGeneral"] = general.Object;
            return log;
        };
        var cmd = new Fennoro.Argus.Common.Commands.CardCommands.SecondaryCptCommand(page.Object);
        // With no card set the command is off.
        Assert.False(cmd.CanExecute);
        int changes = 0;
        cmd.CanExecuteChanged += (o, e) => changes++;

        var hpt = card(LogType.Hpt, ColumnType.Depth);
        // SetCard returns the command itself, so calls can be chained.
        Assert.Same(cmd, cmd.SetCard(hpt.Object));
        Assert.True(cmd.CanExecute);
        cmd.Execute();
        // Executing stores the CPT returned by ShowImportCpt as the card's secondary log.
        Assert.Same(cpt, hpt.Values["get_SecondaryLog"]);

        // Three cards are refused for their log type and one for its time index.
        foreach (var refused in new[] { card(LogType.Cpt, ColumnType.Depth), card(LogType.CptGregg, ColumnType.Depth), card(LogType.Pelraro, ColumnType.Depth), card(LogType.Hpt, ColumnType.Time) })
        {
            cmd.SetCard(refused.Object);
            Assert.False(cmd.CanExecute);
            cmd.Execute();
            Assert.False(refused.Values.ContainsKey("get_SecondaryLog"));
        }
        // Two changes: on for the Hpt depth card, off for the first refused card; the later
        // refused cards leave it off.
        Assert.Equal(2, changes);
    }

    /// <summary>
    /// Returns the SWL title lookup without its float column, to check that GraphTypeProvider needs
    /// that column.
    /// </summary>
    private class NoFloat : FennoroPlugins.IUnitRetriever
    {
        public IDictionary<ColumnType, FennoroPlugins.ISwlColumnDefinition> MakeTitleLookup()
        {
            var all = new FennoroPlugins.SwlUnitRetriever().MakeTitleLookup();
            all.Remove(ColumnType.Float);
            return all;
        }
    }

    // The SWL graph kinds, in the order the SWL view's combo lists them: both pressures in the
    // pressure column's units, the water level in the float column's; the lookup is read-only
    // and a retriever without the float column is refused.
    [Fact]
    public void SwlGraphKindsTakeTheUnitsOfTheirColumns()
    {
        var types = new FennoroPlugins.GraphTypeProvider(new FennoroPlugins.SwlUnitRetriever()).GraphTypes;
        // The key order is the order the SWL view's combo shows.
        Assert.Equal(new[] { SwlGraphType.MeasuredPressure, SwlGraphType.TruePressure, SwlGraphType.StaticWaterLevel }, types.Keys.ToArray());
        Assert.Same(DRARENEX.BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.Psi, types[SwlGraphType.TruePressure].EnglishUnit);
        Assert.Same(DRARENEX.BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.KiloPascals, types[SwlGraphType.MeasuredPressure].MetricUnit);
        Assert.Same(DRARENEX.BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.Meters, types[SwlGraphType.StaticWaterLevel].MetricUnit);
        Assert.Equal(UnitType.Distance, types[SwlGraphType.StaticWaterLevel].UnitType);
        Assert.Equal(SwlGraphType.StaticWaterLevel, types[SwlGraphType.StaticWaterLevel].GraphType);
        // The graph kinds lookup is read-only; removing an entry throws.
        Assert.ThrowsAny<NotSupportedException>(() => types.Remove(SwlGraphType.TruePressure));
        // Without the float column the provider cannot find the water level's units and throws.
        Assert.Throws<KeyNotFoundException>(() => new FennoroPlugins.GraphTypeProvider(new NoFloat()));
    }

    // The picture export resolves as registered (its size view comes from the log parts).
    [Fact]
    public void GraphExportResolvesFromTheContainer()
    {
        var container = new Unity.UnityContainer();
        // Both configurations register their parts; the units provider and app settings are
        // registered here because resolving the dialog needs them.
        Fennoro.Log.UnityConfiguration.Configure(container);
        ECUFlasher.Logger.UnityConfiguration.Configure(container);
        container.RegisterInstance<IMaskedDataProvider>(new Units { DefaultUnitType = UnitSystem.Metric });
        container.RegisterInstance(new Viewer.Tests.Stub<Fennoro.Apps.DisplayLog.IDLAppSettings>().Object);
        var dialog = container.Resolve<IExportSizeDialog>();
        // The size view comes from the log parts, not the logger's.
        Assert.IsType<Fennoro.Log.UI.TimeGraphExporterForm>(dialog.View);
        Assert.IsType<GraphExportController>(container.Resolve<IGraphExportController>());
        ((IDisposable)dialog.View).Dispose();
        // A range counted from the last graph ends at it.
        using (var view = new Fennoro.Log.UI.TimeGraphExporterForm())
        {
            view.UseExporterAndUnits(new Exporter { Graph = new Exporter() }, new Units());
            view.GraphNames = new[] { "a", "b", "c" };
            view.GraphRangeStart = 2;
            view.GraphRangeCount = 2;
            // With names a, b, c, start 2 is the last graph, so a count of 2 is cut to 1.
            Assert.Equal(1, view.GraphRangeCount);
        }
    }
}
