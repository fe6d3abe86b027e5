/*
 * Exercises the log-graphing plumbing. It covers plotting log rows onto graph lines, the follow
 * and expand axis policy, unit changes on an axis, saving and restoring stacked layouts, the
 * stored-object binder and settings pages, and style bindings. Converters, Columns and LogTypes
 * are static and built once, each from the one before it, and every test reads its column and log
 * types from them. TestLog and XYLog are thin subclasses that expose row appending and log
 * initialisation, so the tests can feed rows by hand and simulate live data arriving. Most tests
 * build their own grapher chain from EnglishUnits, Columns and a fresh collaborator, so state does
 * not leak between facts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using CALLETO;
using DRARENEX;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using GraphLayouts;
using Xunit;
using Units = DRARENEX.BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE;

namespace Viewer.Tests
{
    public class GraphPlumbingTests
    {
        /// <summary>
        /// Minimal IUnitSettingsCore so a unit context can be built in tests: Save does nothing and
        /// CustomUnits stays null unless a test sets it.
        /// </summary>
        private class Settings : IUnitSettingsCore
        {
            public UnitSystem? DefaultUnitType { get; set; }
            public Dictionary<string, string> CustomUnits { get; set; }
            public void Save() { }
        }

        /// <summary>
        /// Each call of this lambda builds a new converter object for the given value, and Columns
        /// receives the lambda rather than a single instance.
        /// </summary>
        private static readonly Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> Converters =
            vt => new KLGFGLPGBLCGKKGDPKFIKNNKAGGJOHHBIMAD(vt, new FCPAPBCDOGBHDNGJLNHNJGGBGJIKHMLMLKNH());
        /// <summary>
        /// Static initializers run in textual order, and Columns needs Converters while LogTypes
        /// needs Columns; reordering these fields would hand a constructor a null.
        /// </summary>
        private static readonly DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP Columns = new DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP(Converters);
        private static readonly LAOHKPNLIEHEMOKPPEINNCIBJDDNKJGKHOLO LogTypes = new LAOHKPNLIEHEMOKPPEINNCIBJDDNKJGKHOLO(Columns);

        private class TestLog : KPAIEDOKOEOHNBNNCJMCPGPLPPLADECJJHDB
        {
            public TestLog(LogType type, params float[][] rows) : base(l => new LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK().DOCNGFIPIMLEDDJHDCCBGAMNLOLNHBIONOAM(l))
            {
                // The log type's entry from LogTypes is applied before any row is appended. In
                // every test each row has three floats: the first becomes the line's key and the
                // second the plotted EC value, as the assertions on keys and values show.
                FHMEDPFNLPIJFOEMLDMKGKFDPEPBNJOGPFMB(LogTypes.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[type].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP());
                foreach (var row in rows) AddRow(row);
            }
            /// <summary>
            /// Public so tests can append rows after construction, the way new data arrives while a
            /// log is graphed.
            /// </summary>
            public void AddRow(float[] row) { LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK.GEODEEOBCDHPAMKNBPHBBNFNHFDCGKOCBJPD(row); }
        }

        /// <summary>
        /// A fresh English unit context on each call, backed by the no-op settings so nothing is
        /// persisted.
        /// </summary>
        private static PCNPINMKLLBKGGJELPEFICELLPKMNPBHJGHJ EnglishUnits()
        {
            return new PCNPINMKLLBKGGJELPEFICELLPKMNPBHJGHJ(new KOEPNDCMJKFHFJNMLLALOMGNLJDMPCOCDDPF().HHKCPGCGEDONNNKFJLJFJGFFMKENLIFOBLHH(UnitSystem.English), new Settings());
        }

        [Fact]
        public void LogGrapher_PlotsRowsAppendsNewOnesAndAppliesOffsetAndLogScale()
        {
            var grapher = new NJPBILGIMKFPGDDMBMIHNPHADODKLLNALCBJ(new HPDDGJAJEGODDCFEHPNBEBOLPOPFGFPBFGAJ(EnglishUnits(), Columns, new BBGPHJKKFPCOLEPBEKLKLGMMLGLKPHCFGCBE()));
            var ec = Columns.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.EC];
            var log = new TestLog(LogType.EC, new float[] { 1, 20, 3 }, new float[] { 2, 30, 3 });
            var line = new SingleLineGraph().GraphLines.Add();

            // Rows {1,20,3} and {2,30,3} give keys 1 and 2 with values 20 and 30.
            grapher.PopulateGraphLine(line, log, ec);
            Assert.Equal(new[] { 1f, 2f }, line.Keys.ToArray());
            Assert.Equal(new[] { 20f, 30f }, line.Values.ToArray());

            // New rows are appended; what is plotted stays.
            line[2f] = 99f;
            log.AddRow(new float[] { 3, 0, 3 });
            // Only the row with key 3 is new, so it adds 3 to 0; the hand-set 99 at key 2 is not
            // replotted, giving 20, 99, 0.
            grapher.UpdateGraphLine(line, log, ec);
            Assert.Equal(new[] { 20f, 99f, 0f }, line.Values.ToArray());
            // A depth cut replots from that row on.
            grapher.UpdateGraphLine(line, log, ec, 2f);
            // Passing 2 as the cut replots keys from 2 onward, so 30 comes back over 99 while key
            // 1 is untouched.
            Assert.Equal(new[] { 20f, 30f, 0f }, line.Values.ToArray());

            // The offset adds 10 to every key and 1 to every value: keys 1,2,3 become 11,12,13 and
            // values 20,30,0 become 21,31,1.
            grapher.PopulateGraphLine(line, log, ec, new PointF(10f, 1f));
            Assert.Equal(new[] { 11f, 12f, 13f }, line.Keys.ToArray());
            Assert.Equal(new[] { 21f, 31f, 1f }, line.Values.ToArray());

            line.ParentGraph.Logarithmic = true;
            // With the parent graph logarithmic and no offset, the values are stored as log10. 20
            // becomes about 1.30103, and the zero at key 3 becomes -2 rather than negative
            // infinity.
            grapher.PopulateGraphLine(line, log, ec);
            Assert.Equal((float)Math.Log10(20), line.Values[0], 5);
            Assert.Equal(-2f, line.Values[2]);
        }

        /// <summary>
        /// A new policy on each call, so one test's mode and range changes do not carry into
        /// another.
        /// </summary>
        private static CLJEPLPGFCCNPFGIHNAFDFJLENPHELEIFPCB Policy()
        {
            return new CLJEPLPGFCCNPFGIHNAFDFJLENPHELEIFPCB(EnglishUnits());
        }

        [Fact]
        public void AxisPolicy_FollowsInHalfWindowStepsAndExpandsInIncrements()
        {
            var policy = Policy();
            var axis = new SingleLineGraph().XAxis;

            // Follow (default, window 10): the start snaps down to a multiple of 5, never below 0.
            Assert.True(policy.JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL(axis, 23f));
            // Value 23 moves the default 10 wide window to 15..25, and the call returns true
            // because the range changed.
            Assert.Equal(15f, axis.Min);
            Assert.Equal(25f, axis.Max);
            // Value 24 already lies inside 15..25, so the axis is left alone and the call reports
            // no change.
            Assert.False(policy.JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL(axis, 24f));
            // Value 2 would put the window start below zero, so it clamps to 0..10.
            policy.JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL(axis, 2f);
            Assert.Equal(0f, axis.Min);
            Assert.Equal(10f, axis.Max);

            int updates = 0;
            policy.UpdateNeeded += (s, e) => updates++;
            policy.NewDataFollowRange = 20;   // follow mode on: an update is asked for
            policy.NewDataFollow = false;
            policy.NewDataFollowRange = 30;   // no longer in use: no update
            // One update comes from the range change while following and one from switching follow
            // off; the later range change raises none.
            Assert.Equal(2, updates);
            // The expand increment must be positive, and zero is rejected with an exception.
            Assert.Throws<ArgumentOutOfRangeException>(() => policy.NewDataExpandIncrement = 0);

            // Expand (increment 10, minimum 30): from 0 to the value rounded up, at least 30.
            policy.JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL(axis, 42f);
            Assert.Equal(0f, axis.Min);
            // Value 42 rounds up to the next multiple of 10, giving 0..50.
            Assert.Equal(50f, axis.Max);
            policy.JHNGDHGIMFIEBBAMNPDDOHEMLEMMONAAKDEL(axis, 12f);
            // Value 12 would round up to 20, but the minimum of 30 wins.
            Assert.Equal(30f, axis.Max);
        }

        [Fact]
        public void AxisUnitChange_RescalesRangeAndRetitlesUnit()
        {
            var axis = new SingleLineGraph().YAxis;
            axis.Max = 1.5f;
            axis.Min = 0.2f;
            axis.UnitText = "m";
            // Meters to centimeters scales both bounds by 100 (0.2 to 20, 1.5 to 150) and the unit
            // text becomes "cm".
            HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(axis, Units.Meters, Units.Centimeters);
            Assert.Equal(20f, axis.Min, 3);
            Assert.Equal(150f, axis.Max, 3);
            Assert.Equal("cm", axis.UnitText);
            // Source and target are the same unit, so the range stays at 150.
            HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO.NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(axis, Units.Centimeters, Units.Centimeters);
            Assert.Equal(150f, axis.Max, 3);
        }

        [Fact]
        public void StackedLayout_SavedRestoresPanelsAxesAndHeights()
        {
            var stack = new StackedLineGraph();
            stack.AddGraph();
            stack.AddGraph();
            stack[0].YAxis.Max = 80f;
            stack[0].YAxis.Min = 10f;
            stack[1].AltYAxis.Text = "alt";
            stack.SetProportion(0, 0.25f);
            float[] heights = { stack.GetProportion(0), stack.GetProportion(1) };

            // The settings object is created while the stack has two panels.
            var settings = new StackedLineGraphSettings(stack);
            stack.AddGraph();
            Assert.Equal(3, stack.Count);
            // `other` later ends up with three panels, so the panel added after construction but
            // before detaching is part of the saved layout.
            settings.DetachFromGraph();

            // The layout survives a save and load, and writes itself back onto another graph.
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, settings);
            stream.Position = 0;
            var loaded = (StackedLineGraphSettings)new BinaryFormatter().Deserialize(stream);
            var other = new StackedLineGraph();
            other.AddGraph();
            // `other` starts with one panel and is expected to grow to three to match the restored
            // layout.
            loaded.AttachToGraph(other, false);

            Assert.Equal(3, other.Count);
            Assert.Equal(10f, other[0].YAxis.Min);
            Assert.Equal(80f, other[0].YAxis.Max);
            Assert.Equal("alt", other[1].AltYAxis.Text);
            // Compared against the source stack's current first proportion, to three decimal
            // places, after the 0.25 request.
            Assert.Equal(stack.GetProportion(0), other.GetProportion(0), 3);
        }

        [Fact]
        public void ObjectFileStore_LoadsSavedStylesAndRefusesOtherFrameworkTypes()
        {
            // Reflection reaches the non-public nested binder type and creates it, so the test can
            // use the same binder the store uses.
            var binder = (System.Runtime.Serialization.SerializationBinder)Activator.CreateInstance(
                typeof(Fennoro.Log.Storage.ObjectFileStore).GetNestedType("RestrictedBinder", System.Reflection.BindingFlags.NonPublic));
            // Serializes with a plain formatter but deserializes through the binder, so only the
            // binder decides which types come back.
            Func<object, object> saveAndLoad = saved =>
            {
                var stream = new MemoryStream();
                new BinaryFormatter().Serialize(stream, saved);
                stream.Position = 0;
                return new BinaryFormatter { Binder = binder }.Deserialize(stream);
            };
            // A framework collection such as Hashtable is refused with a SerializationException.
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => saveAndLoad(new System.Collections.Hashtable { { "a", 1 } }));

            var style = new Fennoro.Log.Graph.GraphPlotStyle { LineColor = Color.Red, LineStyle = System.Drawing.Drawing2D.DashStyle.Dash };
            var styles = new Dictionary<LogType, Dictionary<string, Fennoro.Log.Graph.IGraphPlotStyle>> { { LogType.EC, new Dictionary<string, Fennoro.Log.Graph.IGraphPlotStyle> { { "a", style } } } };
            // A dictionary keyed by LogType holding GraphPlotStyle values is let through, and its
            // colour and dash style survive the round trip.
            var loaded = (Dictionary<LogType, Dictionary<string, Fennoro.Log.Graph.IGraphPlotStyle>>)saveAndLoad(styles);
            Assert.Equal(Color.Red, loaded[LogType.EC]["a"].LineColor);
            Assert.Equal(System.Drawing.Drawing2D.DashStyle.Dash, loaded[LogType.EC]["a"].LineStyle);

            // Loading picks a file and only reads it: a file another reader holds open loads too.
            string path = Path.GetTempFileName();
            // The file holds a single serialized string that LoadFromFile is expected to return.
            using (var file = File.Create(path)) new BinaryFormatter().Serialize(file, "saved");
            // This handle allows only other readers, so loading succeeds only if the store opens
            // the file with read access and read sharing.
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var timer = new Timer { Interval = 50 })
            {
                // LoadFromFile shows a modal dialog, and this WinForms timer ticks on that
                // dialog's message loop. Each tick types the path into the editable combo box and
                // presses the accept button.
                timer.Tick += (s, e) =>
                {
                    // ToList snapshots the open forms first, because clicking accept closes a
                    // dialog and changes OpenForms during the loop.
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // The DropDown style marks the editable combo box; a DropDownList one
                        // would not accept typed text.
                        dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                        ((Button)dialog.AcceptButton).PerformClick();
                    }
                };
                timer.Start();
                Assert.Equal("saved", Fennoro.Log.Storage.ObjectFileStore.LoadFromFile());
            }
            // Deleted only after both using blocks have closed the reader handle and the timer.
            File.Delete(path);
        }

        [Fact]
        public void AxisPage_AppliesEveryPrecisionItemAndTheRange()
        {
            var graph = new SingleLineGraph();
            // The page edits the Y axis. It is laid out at offset 5,5 in the panel, and
            // InitializeValues loads the axis's current values into the controls.
            var page = new GraphSettings.AxisSettingsPage((Axis)graph.YAxis);
            var panel = new Panel();
            page.AttachToContainer(panel, 5, 5);
            page.InitializeValues(panel);
            // Controls are looked up by the names the page gives them, so renaming them on the
            // page breaks these lookups.
            Control Find(string name) => panel.Controls[name];
            Find("txtMin").Text = "2";
            Find("txtMax").Text = "40";
            ((ComboBox)Find("cmbPrecision")).SelectedIndex = 7;   // the last, scientific item
            Assert.True(page.ApplyChanges(panel));
            Assert.False(graph.YAxis.UsesAutoPrecision);
            // The test expects the last precision item to switch auto precision off and set a
            // precision of 6.
            Assert.Equal(6, graph.YAxis.Precision);
            Assert.Equal(2f, graph.YAxis.Min);
            Assert.Equal(40f, graph.YAxis.Max);
            // Measuring the axis for a repaint keeps the manual precision.
            using (var g = Graphics.FromImage(new Bitmap(10, 10))) ((Axis)graph.YAxis).GetDivLength(g, 300);
            Assert.False(graph.YAxis.UsesAutoPrecision);
        }


        [Fact]
        public void StackedGraphSource_FollowsNewRowsButHoldsAZoomedView()
        {
            var units = EnglishUnits();
            var grapher = new NJPBILGIMKFPGDDMBMIHNPHADODKLLNALCBJ(new HPDDGJAJEGODDCFEHPNBEBOLPOPFGFPBFGAJ(units, Columns, new BBGPHJKKFPCOLEPBEKLKLGMMLGLKPHCFGCBE()));
            var series = new LogGraphSeries(grapher, Columns, units, new LineStyle(), new GJHIBADBKCKMNJHCACHHIOFFINHEKNJMMIIN(Columns));
            var source = new LogGraphing.AutoScalingDataProvider(series, new StackedLineGraphSettings(), new BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.UpdateDispatcher(), Columns, new CLJEPLPGFCCNPFGIHNAFDFJLENPHELEIFPCB(units));
            var ec = Columns.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.EC];
            MELTALIO.IGraphLine line = null;
            // Callbacks in order: the first does nothing, the second maps only the main Y axis to
            // EC, the third adds a panel and a line and populates it, and the fourth updates that
            // line from a given X.
            source.Initialize(() => { }, r => r.IsMainY ? ec : null,
                g => { line = g.AddGraph().GraphLines.Add(); source.PopulateGraphLine(line, ec); },
                fromX => source.UpdateGraphLine(line, ec, fromX));
            var log = new TestLog(LogType.EC, new float[] { 1, 20, 3 }, new float[] { 3, 30, 3 });
            source.InitLog(log);
            var stack = new StackedLineGraph { Size = new Size(400, 300) };
            // Attaching runs the populate callback, so the line gets the keys 1 and 3.
            source.AttachToGraph(stack);
            Assert.Equal(2, line.Count);

            // New rows: the X axis follows the newest one in half-window steps.
            Assert.True(source.ScaleAxes());
            // Depths 4 to 23 add 20 rows, so the line grows from 2 to 22 points.
            for (int depth = 4; depth <= 23; depth++) log.AddRow(new float[] { depth, 25, 3 });
            source.UpdateGraph();
            Assert.Equal(22, line.Count);
            // The newest depth, 23, puts the X axis at 15..25, as in the policy test.
            Assert.Equal(15f, stack.XAxis.Min);
            Assert.Equal(25f, stack.XAxis.Max);

            // A view the user zoomed to is held while it does not show the newest row.
            stack.XAxis.Min = 5f;
            stack.XAxis.Max = 8f;
            // The new depth 26 lies outside the zoomed 5..8, so the view is held frozen.
            log.AddRow(new float[] { 26, 25, 3 });
            source.UpdateGraph();
            Assert.Equal(5f, stack.XAxis.Min);
            Assert.Equal(8f, stack.XAxis.Max);
            source.ResetAxesFreeze();
            source.UpdateGraph();
            // After the freeze is reset, the newest depth 26 moves the window to 20..30.
            Assert.Equal(20f, stack.XAxis.Min);
            Assert.Equal(30f, stack.XAxis.Max);

            // A row without an X value does not hang the row event.
            Assert.True(System.Threading.Tasks.Task.Run(() => log.AddRow(new float[] { float.NaN, 25, 3 })).Wait(5000));
        }

        private class XYLog : JEOFBDIOHMMMAIMFLJNFKMEFHKAEIEOHJHFJ
        {
            /// <summary>
            /// Exposes the protected base initialisation so the test can set the log directly.
            /// </summary>
            public void Init(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log) { InitBaseLogCore(log); }
        }

        [Fact]
        public void XYGraphLog_PlotsItsTypeAndFollowsOrExpandsTheTimeAxis()
        {
            var units = EnglishUnits();
            var grapher = new NJPBILGIMKFPGDDMBMIHNPHADODKLLNALCBJ(new HPDDGJAJEGODDCFEHPNBEBOLPOPFGFPBFGAJ(units, Columns, new BBGPHJKKFPCOLEPBEKLKLGMMLGLKPHCFGCBE()));
            var series = new LogGraphSeries(grapher, Columns, units, new LineStyle(), new GJHIBADBKCKMNJHCACHHIOFFINHEKNJMMIIN(Columns));
            var log = new TestLog(LogType.EC, new float[] { 1, 20, 3 });
            var graphLog = new XYLog();
            // The container injects the collaborators before the log is set; here by hand.
            graphLog.EBMIHKAALGCLAPGHJHHNICPHJPEGHGAODBEL(new BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN(), series, Columns);
            graphLog.Init(log);
            var graph = new SingleLineGraph();
            // Attaching adds exactly one line, and its data type is the shared EC column type.
            graphLog.AttachToGraph(graph);
            Assert.Single(graph.GraphLines);
            Assert.Same(Columns.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.EC], graphLog.GraphDataType);

            // Depths 2 to 27 add 26 rows to the first, giving 27 points with values up to 2 × 27 =
            // 54.
            for (int depth = 2; depth <= 27; depth++) log.AddRow(new float[] { depth, 2 * depth, 3 });
            graphLog.UpdateGraph();
            Assert.Equal(27, graph.GraphLines[0].Count);
            // Follow: a 10 wide window from the newest value rounded down to the range.
            Assert.Equal(20f, graph.XAxis.Min);
            Assert.Equal(30f, graph.XAxis.Max);
            Assert.True(graph.YAxis.Min <= 0f && graph.YAxis.Max >= 54f);

            // Expand: from 0 to the newest value rounded up to the increment, at least 30.
            graphLog.NewDataFollow = false;
            Assert.Equal(0f, graph.XAxis.Min);
            Assert.Equal(30f, graph.XAxis.Max);
            // The follow range must be positive, and zero throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => graphLog.NewDataFollowRange = 0);
        }

        [Fact]
        public void LinePanel_EditsTheLineThroughItsOwnTabs()
        {
            var stack = new StackedLineGraph { Size = new Size(400, 300) };
            var graph = stack.AddGraph();
            var line = (GraphLine)graph.GraphLines.Add();
            // Five points, keys 0..4, with values 0, 2, 4, 6 and 8.
            for (int i = 0; i < 5; i++) line.Add(i, i * 2f);
            line.FillBaseline = 3f;
            line.BarsAlignment = StringResources.StringTable.Get(95220);
            var editor = line.PropertiesEditor;
            // The line's editor is expected to be the line configurator that builds the tabbed
            // panel checked below.
            Assert.IsType<GraphLineConfig.LineConfigurator>(editor);
            var panel = new Panel();
            editor.AttachToContainer(panel, 5, 5);
            editor.InitializeValues(panel);

            // Every group was found: the fill tab (once named like the line tab) shows the line's
            // base, and a second fill tab was not added.
            var tabs = panel.Controls.OfType<TabControl>().Single();
            // The test expects exactly four tabs.
            Assert.Equal(4, tabs.TabPages.Count);
            // The bars page, the tallest, added last, fits with its bottom margin; its width box
            // follows its own label and fits too.
            Assert.True(tabs.TabPages[3].Controls.Cast<Control>().Max(k => k.Bottom) + 5 <= tabs.DisplayRectangle.Height);
            Assert.True(tabs.TabPages[3].Controls.Cast<Control>().Max(k => k.Right) <= tabs.DisplayRectangle.Width);
            // Tab 1 is taken as the fill tab and must hold exactly one text box, showing the
            // baseline of 3.
            var fill = tabs.TabPages[1].Controls.OfType<TextBox>().Single();
            Assert.Equal("3", fill.Text);
            // Fill is switched on with a new baseline, and tab 0's single check box hides the
            // line.
            tabs.TabPages[1].Controls.OfType<CheckBox>().Single().Checked = true;
            fill.Text = "7.5";
            tabs.TabPages[0].Controls.OfType<CheckBox>().Single().Checked = false;
            // Validate runs before ApplyChanges, as the editor's own dialog would call them.
            Assert.True(editor.Validate(panel));
            Assert.True(editor.ApplyChanges(panel));
            Assert.True(line.FillVisible);
            Assert.Equal(7.5f, line.FillBaseline);
            Assert.False(line.LineVisible);
        }

        /// <summary>
        /// In-memory defaults: both getters return the same lists whatever log type or view is
        /// asked for. The setters, Reset, Import and Export do nothing, and the display types are
        /// their defaults.
        /// </summary>
        private class SavedDefaults : Fennoro.Log.Graph.ISingleLogStackedGraphSettings
        {
            public IList<Fennoro.Log.Graph.DefaultGraphInfo> Graphs = new List<Fennoro.Log.Graph.DefaultGraphInfo>();
            public IDictionary<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, Fennoro.Log.Graph.IGraphPlotStyle> Styles = new Dictionary<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, Fennoro.Log.Graph.IGraphPlotStyle>();
            public IList<Fennoro.Log.Graph.DefaultGraphInfo> GetDefaultGraphs(IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP logType, Fennoro.Log.Graph.GraphView view) => Graphs;
            public IDictionary<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, Fennoro.Log.Graph.IGraphPlotStyle> GetDefaultPlotStyles(LogType logType, Fennoro.Log.Graph.GraphView view) => Styles;
            public void SetDefaultGraphs(LogType logType, IEnumerable<Fennoro.Log.Graph.DefaultGraphInfo> graphs, Fennoro.Log.Graph.GraphView view) { }
            public void SetDefaultPlotStyles(LogType logType, IEnumerable<KeyValuePair<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, Fennoro.Log.Graph.IGraphPlotStyle>> styles, Fennoro.Log.Graph.GraphView view) { }
            public void Reset(Fennoro.Log.Graph.GraphView view) { }
            public void Import() { }
            public void Export() { }
            public void SetImageDisplayProperties(Fennoro.Components.Graphing.ImageDisplay.DisplayImageType single, Fennoro.Components.Graphing.ImageDisplay.DisplayImageType top, Fennoro.Components.Graphing.ImageDisplay.DisplayImageType bottom) { }
            public Fennoro.Components.Graphing.ImageDisplay.DisplayImageType GetSingleDisplayType() => default(Fennoro.Components.Graphing.ImageDisplay.DisplayImageType);
            public Fennoro.Components.Graphing.ImageDisplay.DisplayImageType GetDualDisplayTypeTop() => default(Fennoro.Components.Graphing.ImageDisplay.DisplayImageType);
            public Fennoro.Components.Graphing.ImageDisplay.DisplayImageType GetDualDisplayTypeBot() => default(Fennoro.Components.Graphing.ImageDisplay.DisplayImageType);
        }

        [Fact]
        public void DefaultLayoutCheck_ComparesLayoutInOrderAndStylesByType()
        {
            var types = Columns.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG();
            var ecLog = LogTypes.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.EC];
            var saved = new SavedDefaults();
            var layout = new[] { new Fennoro.Log.Graph.DefaultGraphInfo("EC", null, 0.5f, false, ColumnDisplayType.Standard), new Fennoro.Log.Graph.DefaultGraphInfo("Rop", null, 0.5f, false, ColumnDisplayType.Standard) };
            foreach (var g in layout) saved.Graphs.Add(g);
            saved.Styles[types[ColumnType.EC]] = new Fennoro.Log.Graph.GraphPlotStyle { LineWidth = 2f };
            saved.Styles[types[ColumnType.Rop]] = new Fennoro.Log.Graph.GraphPlotStyle { LineWidth = 3f };
            // The styles in use, listed in another order.
            var inUse = new Dictionary<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, Fennoro.Log.Graph.IGraphPlotStyle>
            {
                { types[ColumnType.Rop], new Fennoro.Log.Graph.GraphPlotStyle { LineWidth = 3f } },
                { types[ColumnType.EC], new Fennoro.Log.Graph.GraphPlotStyle { LineWidth = 2f } },
            };
            // Same layout order and equal styles per column type give true, even though `inUse`
            // lists the styles in another order.
            Assert.True(saved.DAJKOKKKBEOCFFCEHFDONPFJGEIDKFOCPDEE(ecLog, layout, inUse));
            // The reversed layout gives false, so the order of panels counts.
            Assert.False(saved.DAJKOKKKBEOCFFCEHFDONPFJGEIDKFOCPDEE(ecLog, layout.Reverse(), inUse));
            // The EC style in use now has width 4 against the saved 2, so the check fails.
            inUse[types[ColumnType.EC]].LineWidth = 4f;
            Assert.False(saved.DAJKOKKKBEOCFFCEHFDONPFJGEIDKFOCPDEE(ecLog, layout, inUse));
        }

        [Fact]
        public void PlotStyleBinding_DrivesTheLineUntilDisposed()
        {
            var context = new KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.MFKDABLLFMFCKIBGHDAAEBBNOLMLGEKALAPC(new KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.BindingExpressionBuilder());
            var style = new Fennoro.Log.Graph.GraphPlotStyle { LineColor = Color.Red, LineWidth = 3f, BarsVisible = true };
            var monitor = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APFNLLJNKJLIOEHPLLIIAHAJJNLHDMFICKIN<Fennoro.Log.Graph.IGraphPlotStyle>(context, style);
            var line = new SingleLineGraph().GraphLines.Add();
            // Binding applies the monitored style to the line at once: colour, width and bars.
            var binding = JLGDACCPHHKPKADFCJDJOJIOOKHIFNNKEHDJ.IADABCEMAGNGONAEAHMGCOHJAGHKHNHLOJNE(line, context, monitor);
            Assert.Equal(Color.Red.ToArgb(), line.LineColor.ToArgb());
            Assert.Equal(3f, line.LineWidth);
            Assert.True(line.BarsVisible);

            // Changing a property on the bound style object reaches the line.
            style.LineWidth = 5f;
            Assert.Equal(5f, line.LineWidth);
            // Replacing the monitored value rebinds the line to the new style object.
            monitor.Value = new Fennoro.Log.Graph.GraphPlotStyle { LineWidth = 1f };
            Assert.Equal(1f, line.LineWidth);

            binding.Dispose();
            monitor.Value.LineWidth = 7f;
            // After Dispose, changes to the style no longer reach the line, which keeps width 1.
            Assert.Equal(1f, line.LineWidth);

            // Copying a style takes every setting of the source into the same object.
            var copy = new Fennoro.Log.Graph.GraphPlotStyle();
            Assert.Same(copy, copy.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(style));
            // `copy` and `style` are distinct objects, so this check relies on the style's own
            // equality comparison.
            Assert.Equal(style, copy);
        }
    }
}
