/*
 * Exercises three side features of the log display through their real classes, standing in for
 * collaborators with Stub objects whose Values entries, keyed by accessor names such as get_X,
 * add_X or a method name, supply property results, methods and event subscriptions. The first test
 * drives the manual static-pressure editor through a stubbed dialog whose Show callback plays the
 * user's session. The second watches the marks the static-pressure node overlay adds to a graph.
 * The third feeds logs into the averaging form through its private fields and methods. Each test
 * disposes or restores what it borrows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DRARENEX;
using EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD;
using Fennoro.Apps.DisplayLog.ViewModels;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    public class SideFeatureTests
    {
        [Fact]
        public void ManualSwlEditorLoadsTheUserNodesValidatesRowsAndWritesThemBackSorted()
        {
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                var container = bootstrapper.Container;
                // The dialog is resolved before the Stub is registered, so this checks the
                // container's own mapping; the form is disposed at once because only its type
                // matters.
                using (var dialog = (System.Windows.Forms.Form)container.Resolve<IStaticPressureDialogView>())
                    Assert.IsType<Fennoro.Apps.DisplayLog.UI.StaticPressureDialogView>(dialog);
                var view = new Stub<IStaticPressureDialogView>();
                EventHandler<RowValidatingEventArgs<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE>> validate = null;
                // The add_RowValidating entry captures whatever handler the controller subscribes,
                // so the test can later raise row validation itself by calling validate.
                view.Values["add_RowValidating"] = (Action<EventHandler<RowValidatingEventArgs<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE>>>)(h => validate = h);
                EventHandler<Fennoro.Apps.DisplayLog.DAL.HandledDataGridViewCellParsingEventArgs> parse = null;
                // The CellParsing handler is captured the same way, into parse.
                view.Values["add_CellParsing"] = (Action<EventHandler<Fennoro.Apps.DisplayLog.DAL.HandledDataGridViewCellParsingEventArgs>>)(h => parse = h);
                // This must be registered before the controller is resolved; resolving it first
                // would give the controller the real form instead of the Stub.
                container.RegisterInstance<IStaticPressureDialogView>(view.Object);

                // Built as the single-log presenter gets it: by the container.
                var controller = container.Resolve<SwlEditor.ManualSwlController>();
                // The node list is read back from the Stub after the controller is built; later
                // edits and AddNew go through this same list, as the grid would.
                var nodes = (IList<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE>)view.Values["get_PressureNodes"];
                // A number typed into a float cell comes back as a float.
                var typed = new Fennoro.Apps.DisplayLog.DAL.HandledDataGridViewCellParsingEventArgs(0, "Pressure", "2.5", typeof(float));
                // The handler is raised directly with the text "2.5" for a float column; it must
                // parse the text and leave 2.5f in Value.
                parse(view.Object, typed);
                Assert.Equal(2.5f, Assert.IsType<float>(typed.Value));

                var log = new Stub<FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH>();
                // The atmospheric pressure is 14.7 in native units; the section reaches the log
                // through get_ParentLog.
                log.Values["get_AtmosphericPsi"] = 14.7f;
                // Two stored user nodes, both flagged true, are given out of depth order (20, then
                // 10), so the sorting on acceptance can be seen.
                var userNodes = new ObservableCollection<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB>
                {
                    new NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB(20f, 9f, true),
                    new NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB(10f, 5f, true),
                };
                var section = new Stub<IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF>();
                section.Values["get_ParentLog"] = log.Object;
                section.Values["GetUserPressureNodes"] = (Func<IList<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB>>)(() => userNodes);

                IList<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE> shown = null;
                // The controller calls Show; this callback plays the user's session, and returning
                // true stands for the user accepting the dialog.
                view.Values["Show"] = (Func<bool>)(() =>
                {
                    // What the user sees: the two stored nodes in their order; then the user edits.
                    shown = nodes.Select(n => (FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE)new DepthPressurePoint { Depth = n.Depth, Pressure = n.Pressure }).ToList();
                    // After these two edits the rows sit at depths 3 and 5, still holding the
                    // pressures stored as native 9 and 5.
                    nodes[0].Depth = 3f;
                    nodes[1].Depth = 5f;
                    // A row repeating another row's depth (after rounding to 0.05) is refused, so is a negative depth.
                    var duplicate = new RowValidatingEventArgs<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE>(0, new DepthPressurePoint { Depth = 5.01f, Pressure = 1f });
                    validate(view.Object, duplicate);
                    var negative = new RowValidatingEventArgs<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE>(0, new DepthPressurePoint { Depth = -1f, Pressure = 1f });
                    validate(view.Object, negative);
                    var good = new RowValidatingEventArgs<FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE>(0, new DepthPressurePoint { Depth = 4f, Pressure = 1f });
                    validate(view.Object, good);
                    Assert.True(duplicate.Cancel);
                    Assert.True(negative.Cancel);
                    Assert.False(good.Cancel);
                    // A new grid row starts at the log's atmospheric pressure.
                    var added = (FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE)((IBindingList)nodes).AddNew();
                    // shown[1] displays native 5 as shown[1].Pressure, so native 14.7 displays as
                    // 14.7 × shown[1].Pressure / 5; the check holds to three places whatever the
                    // display scale is.
                    Assert.Equal(14.7f * shown[1].Pressure / 5f, added.Pressure, 3);
                    return true;
                });

                // The whole session runs synchronously, and the Show callback's assertions run
                // inside this call.
                controller.Show(section.Object);

                Assert.Equal(2, shown.Count);
                // Only the ratio is checked, 9 / 5 = 1.8, so the test does not depend on the
                // display unit's scale.
                Assert.Equal(9f / 5f, shown[0].Pressure / shown[1].Pressure, 3);
                // Accepted: the rows replace the section's user nodes, sorted by depth, in native units.
                Assert.Equal(3, userNodes.Count);
                Assert.True(userNodes.All(n => n.IsUserNode));
                var depths = userNodes.Select(n => n.CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE).ToList();
                Assert.Equal(depths.OrderBy(d => d), depths);
                // The values 14.7, 9 and 5, rounded to three places, are the native pressures in
                // depth order: the added row comes first, then the rows edited to depths 3 and 5.
                Assert.Equal(new[] { 14.7f, 9f, 5f }, userNodes.Select(n => (float)Math.Round(n.JJAFOEIOEGHJGFMMMOBFMLFOGOLAHFNCEELF, 3)));
            }
        }

        /// <summary>
        /// Minimal value type for the overlay: its base gets a function that ignores its argument
        /// and always returns the given converter, it needs no columns, and it yields 0 for every
        /// row.
        /// </summary>
        private class StaticType : ADHCBDEGDJMEBDGMLNONJOAACKBIPOFCIBAP
        {
            public StaticType(HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter) : base(vt => converter) { }
            public override string Name => "static";
            public override IList<Fennoro.Log.Data.ColumnType> RequiredColumns => new List<Fennoro.Log.Data.ColumnType>();
            public override float GetNativeValue(DRARENEX.FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row) => 0f;
        }

        [Fact]
        public void StaticPressureNodesAreMarkedOnStaticPressureLinesAndFollowTheNodes()
        {
            var converter = new Stub<HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ>();
            // With an identity ConvertFromNative, node values reach the graph unchanged.
            converter.Values["ConvertFromNative"] = (Func<double, double>)(v => v);
            var depthColumn = new Stub<DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ>();
            depthColumn.Values["GetConverter"] = converter.Object;
            var columns = new Stub<DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB>();
            // Only the Depth column is supplied, and its converter is the same identity Stub.
            columns.Values["CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG"] = new Dictionary<Fennoro.Log.Data.ColumnType, DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ> { { Fennoro.Log.Data.ColumnType.Depth, depthColumn.Object } };

            // A surface node at depth 0 and 14.7 flagged false, plus two nodes flagged true; all
            // three are expected as marks while the atmospheric pressure is known.
            var nodes = new List<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB>
            {
                new NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB(0f, 14.7f, false),
                new NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB(10f, 19f, true),
                new NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB(20f, 23f, true),
            };
            EventHandler nodesChanged = null;
            var hydrostatic = new Stub<IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF>();
            hydrostatic.Values["get_PressureNodes"] = nodes;
            hydrostatic.Values["add_PressureNodesChanged"] = (Action<EventHandler>)(h => nodesChanged = h);
            var log = new Stub<ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC>();
            log.Values["get_HydrostaticData"] = hydrostatic.Object;
            log.Values["get_AtmosphericPsi"] = 14.7f;

            var overlay = new StaticPressureNodesOverlay(new Stub<DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>().Object, columns.Object);
            // The test later calls nodesChanged, so this call must subscribe to the section's
            // PressureNodesChanged.
            overlay.ILAMLJFDHFKLPMJBCCNDKLIFKDOEGCLDGMBD(log.Object);
            var staticType = new StaticType(converter.Object);
            using (var graph = new Fennoro.Components.Graphing.SingleLineGraph())
            {
                var line = graph.GraphLines.Add();
                Func<List<MELTALIO.CPFMOOIDCGMLCKPANOHKAMGPPPKGCLFCAKNO>> marks = () => graph.Annotations.OfType<MELTALIO.CPFMOOIDCGMLCKPANOHKAMGPPPKGCLFCAKNO>().ToList();

                // With the static type on the primary axis, there is one mark per node, tied to
                // the given line and not on the alternate Y axis.
                overlay.UpdateStaticPressureNodesOverlay(graph, staticType, null, line);
                Assert.Equal(3, marks().Count);
                Assert.All(marks(), m => { Assert.Same(line, m.ForLine); Assert.False(m.UseAltY); });

                // On the alternate axis; drawn again, not added twice.
                overlay.UpdateStaticPressureNodesOverlay(graph, null, staticType, line);
                Assert.Equal(3, marks().Count);
                Assert.All(marks(), m => Assert.True(m.UseAltY));

                // Unknown atmospheric pressure: the sea-level node is left out when the nodes change.
                log.Values["get_AtmosphericPsi"] = float.NaN;
                // The event is raised by hand as the section would; the overlay re-reads
                // AtmosphericPsi, now NaN, and redraws only the two nodes flagged true.
                nodesChanged(hydrostatic.Object, EventArgs.Empty);
                Assert.Equal(2, marks().Count);

                // A graph no longer showing a static-pressure type loses the marks.
                overlay.UpdateStaticPressureNodesOverlay(graph, null, null, line);
                Assert.Empty(marks());
            }
        }

        /// <summary>
        /// Builds a log with the given path whose data table holds one row per float array, each
        /// created with a null owner; in the average, the first value of a row acts as its key.
        /// </summary>
        private static NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG SeriesLog(string path, params float[][] rows)
        {
            var log = new Stub<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>();
            log.Values["get_FilePath"] = path;
            log.Values["get_DataTable"] = rows.Select(r => new FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL(null, r)).ToList();
            return log.Object;
        }

        [Fact]
        public void AveragingFormAveragesTheLogsRowByRowOverTheShortestAndClears()
        {
            var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA();
            // The form takes services from the program's private static bootstrapper, so the test
            // puts its own there by reflection and restores the old value in finally, keeping a
            // disposed container out of later tests.
            var programField = typeof(GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN).Assembly.GetType("GARRARIX.Program").GetField("bootstrapper", BindingFlags.NonPublic | BindingFlags.Static);
            var saved = programField.GetValue(null);
            programField.SetValue(null, bootstrapper);
            try
            {
                using (var form = new FGEDAIFAIGDDMODKGPJOFJEIMLPMCGMDDICM.JEHBFCKFGJEAFAHOGJBFHLMIHHLCIEIHLOAD())
                {
                    var series = (System.Windows.Forms.ComboBox)form.Controls["comboBox1"];
                    // The series list is filled when the form is built and must leave out the
                    // Timestamp column.
                    Assert.NotEmpty(series.Items);
                    Assert.DoesNotContain("Timestamp", series.Items.Cast<string>());
                    var graph = (Fennoro.Components.Graphing.StackedLineGraph)form.Controls["ygStackedLineGraph1"];
                    var lines = graph[0].GraphLines;

                    // Two logs as the import leaves them; the average spans the shorter one, and a
                    // missing (NaN) value is left out of its row's mean.
                    var type = form.GetType();
                    // The private logs list is filled directly, as the import would leave it.
                    var logs = (List<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>)type.GetField("logs", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    // Log a has three rows and b has two, so only keys 1 and 2 are averaged: row 1
                    // gives (2 + 6) / 2 = 4, row 2 gives 4 alone because b's NaN is skipped, and
                    // a's row (3, 9) is dropped.
                    logs.Add(SeriesLog("a", new[] { 1f, 2f }, new[] { 2f, 4f }, new[] { 3f, 9f }));
                    logs.Add(SeriesLog("b", new[] { 1f, 6f }, new[] { 2f, float.NaN }));
                    series.SelectedIndex = 0;
                    // UpdateAverage is called directly so the average is recomputed for the first
                    // series.
                    type.GetMethod("UpdateAverage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                    var average = lines.Single(l => l.Name == "VCL: ");
                    Assert.Equal(new[] { 1f, 2f }, average.Keys.ToArray());
                    Assert.Equal(new[] { 4f, 4f }, average.Values.ToArray());

                    // Clearing with a null sender empties the logs and removes every line but the
                    // average, which keeps its name.
                    type.GetMethod("ClearButton_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
                    Assert.Empty(logs);
                    Assert.Equal("VCL: ", lines.Single().Name);
                }
            }
            finally
            {
                programField.SetValue(null, saved);
                bootstrapper.Dispose();
            }
        }
    }
}
