/*
 * Tests presenters and commands of the log viewer against Unity-resolved services and Stub
 * objects. As these tests use it, a Stub answers members from its Values map, keyed by member name
 * (getters as get_Name), keeps setter values under the getter's key, and records calls in Calls.
 * Some tests run a full bootstrapper. Commands and documents read the program's static
 * bootstrapper and appSettings fields, so these tests set those fields by reflection and clear
 * them in finally for the next test. The rest cover custom value types, when the shear-wave export
 * and static-pressure commands are enabled, and the file dialog provider.
 */
using System;
using System.Collections.Generic;
using DRARENEX;
using Fennoro.Apps.DisplayLog.CustomDataSetMaker;
using Fennoro.Log.Data;
using Fennoro.Log.Data.CustomDataSets;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    /// <summary>A graph that is also a shear-wave log (what the shear-wave commands act on).</summary>
    public interface IShearWaveGraphForTests : FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH, NPKLIKOMOPAMEIABFIJLBCMLBOJIEBAFLJIA { }

    public class GraphPresenterTests
    {
        /// <summary>
        /// Stubbed log with one custom column, keyed by its FullTitle, and a layout that maps Depth
        /// to row index 0. GetNativeValue reads the row's depth from that index.
        /// </summary>
        private static NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG LogWithColumn(CustomColumnObject column)
        {
            var layout = new Stub<GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI>();
            layout.Values["AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA"] = new Dictionary<ColumnType, int> { { ColumnType.Depth, 0 } };
            var data = new Stub<MEFNLJEGIJIBPICMBMHPDJHPINCGOGOPNJJG>();
            data.Values["get_CustomColumns"] = new Dictionary<string, CustomColumnObject> { { column.FullTitle, column } };
            var log = new Stub<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>();
            log.Values["get_LogTypeSpecific"] = layout.Object;
            log.Values["get_AdditionalData"] = data.Object;
            return log.Object;
        }

        [Fact]
        public void CustomColumnIsGraphedAsAValueTypeAtTheRowsDepth()
        {
            var container = new UnityContainer();
            CHCHOGADDICLAKIGMOIEAAGEIBCMOEJNIOLG.KOAMKJCLECNLEJLIHPJFGIGBOADELOAOKPOM.Configure(container);
            var column = new CustomColumnObject("Moisture", "pct");
            column.Points.Add(new CustomColumnPoints(10f, 3.048f, 42f));
            var log = LogWithColumn(column);

            // Built from a resolved instance plus the column's title and units, which together
            // give the key CUST_Moisture_pct.
            var valueType = new CustomValueType(container.Resolve<CustomValueType>(), column.Title, column.Units);

            Assert.Equal("CUST_Moisture_pct", valueType.ValueTypeKey);
            // The overlay and cross-section presenters list custom types apart by this marker.
            Assert.IsAssignableFrom<PGBBKFIEPHFKJCHNOHFDMHHGHHLIGCALAPBL>(valueType);
            // Custom types report a Ratio unit type.
            Assert.Equal(UnitType.Ratio, valueType.UnitType);
            Assert.True(valueType.IsAvailableForLog(log));
            // Only a log holding a column titled Moisture counts; the same units under another
            // title do not.
            Assert.False(valueType.IsAvailableForLog(LogWithColumn(new CustomColumnObject("Other", "pct"))));
            // Row depth 10 matches the point at 10 and returns its value, 42.
            Assert.Equal(42f, valueType.GetNativeValue(new FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL(log, new List<float> { 10f })));
            // Depth 11 has no point and gives NaN, as does a log without the column below.
            Assert.True(float.IsNaN(valueType.GetNativeValue(new FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL(log, new List<float> { 11f }))));
            Assert.True(float.IsNaN(valueType.GetNativeValue(new FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL(LogWithColumn(new CustomColumnObject("Other", "pct")), new List<float> { 10f }))));
            // RetrieveCustomData returns the column's own Points list, the same reference.
            Assert.Same(column.Points, valueType.RetrieveCustomData(log));
            // A type built with the same title and units is equal to this one.
            Assert.Equal(valueType, new CustomValueType(valueType, "Moisture", "pct"));
            // Custom types are listed sorted (the cross-section presenter sorts a list of value types).
            var sorted = new List<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> { valueType, new CustomValueType(valueType, "Clay", "pct") };
            // After sorting, Clay comes before Moisture.
            sorted.Sort();
            Assert.Equal("CUST_Clay_pct", sorted[0].ValueTypeKey);
        }

        [Fact]
        public void ShearWaveExportIsEnabledOnlyForAShearWaveLog()
        {
            var container = new UnityContainer();
            KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.UnityConfiguration.Configure(container);
            var binder = container.Resolve<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC>();
            var command = new JAKNGGNABHPCDCBDKMDKFBJODMDAFBBCOPEO(binder);
            int changes = 0;
            command.CanExecuteChanged += (s, e) => changes++;
            // With no log the command is disabled.
            Assert.False(command.CanExecute);

            command.Log = new Stub<FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>().Object;
            // A plain graph is not enough: the log must also implement the shear-wave interface.
            Assert.False(command.CanExecute);

            command.Log = new Stub<IShearWaveGraphForTests>().Object;
            Assert.True(command.CanExecute);
            // Setting Log raised CanExecuteChanged at least once.
            Assert.True(changes > 0);

            command.Log = null;
            Assert.False(command.CanExecute);
            // A disabled command does nothing (no folder dialog).
            command.Execute();
        }

        [Fact]
        public void SingleLogPresentersHighlightedValueTypeIsFoundAfterStartUp()
        {
            // The single-log presenter's constructor throws when this lookup finds nothing.
            using (var bootstrapper = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                // The registry lookup runs after Initialize, the same order as at start-up.
                bootstrapper.Container.Resolve<GOGNFFKCFFJBFFBANGCBNMOOAIOPCNKIANMB>().Initialize();
                var registry = bootstrapper.Container.Resolve<DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE>();
                var key = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(43374);
                Assert.IsType<HydrostaticValueTypes.HydrostaticPressureValueType>(registry.GetValueTypeByKey(key));
            }
        }

        [Fact]
        public void StaticPressureCommandFollowsTheHydrostaticBandAndTheGraphsFile()
        {
            using (var bootstrapper = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                var table = bootstrapper.Container.Resolve<SwlEditor.ManualSwlController>();
                var binder = bootstrapper.Container.Resolve<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC>();
                var valueTypes = new Stub<DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE>();
                // With no value type answering the hydrostatic key, building the command throws
                // InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => new DBEHGLDAIHDMIKLINOCKBAKFAKOGJANGDKOJ(table, valueTypes.Object, binder));
                // GetValueTypeByKey now answers only HydrostaticKey, and that is enough to build
                // the command.
                valueTypes.Values["GetValueTypeByKey"] = (Func<string, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>)(key =>
                    key == DBEHGLDAIHDMIKLINOCKBAKFAKOGJANGDKOJ.HydrostaticKey ? new Stub<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>().Object : null);
                var command = new DBEHGLDAIHDMIKLINOCKBAKFAKOGJANGDKOJ(table, valueTypes.Object, binder);

                var graph = new Stub<FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>();
                graph.Values["get_FilePath"] = "log.dat";
                graph.Values["get_GraphLayout"] = new[]
                {
                    new Fennoro.Log.Graph.DefaultGraphInfo("other", null, 1f, false, default(ColumnDisplayType)),
                    new Fennoro.Log.Graph.DefaultGraphInfo("other", DBEHGLDAIHDMIKLINOCKBAKFAKOGJANGDKOJ.HydrostaticKey, 1f, false, default(ColumnDisplayType))
                };
                command.LogGraph = graph.Object;
                // Setting LogGraph passes the graph's FilePath on to the table.
                Assert.Equal("log.dat", table.FilePath);
                // GraphInd picks a layout entry. Entry 0 has no hydrostatic key and entry 1 has
                // it. Index 2 is past the end and leaves the command disabled without throwing.
                Assert.False(command.CanExecute);
                command.GraphInd = 1;
                Assert.True(command.CanExecute);
                command.GraphInd = 2;
                Assert.False(command.CanExecute);
            }
        }

        [Fact]
        public void LogFileDialogsUseFiltersAFileDialogAcceptsAndCancelGivesNothing()
        {
            var dialog = new Stub<OKCLGIHOBDPOFLFOAGDHEKNBLONOEOKKHMHD.MFIODCFOIBANNMJDAFBCCPCFEGJGMABKLKEE>();
            var filters = new List<string>();
            // Show records the Filter set at that moment and then cancels, so every Show method
            // returns null.
            dialog.Values["Show"] = (Func<bool>)(() => { filters.Add((string)dialog.Values["get_Filter"]); return false; });
            var provider = new OOGCKBJFNADAIAJGDLMKGNCHLCEHKCNGNPML(dialog.Object, new Stub<Fennoro.Apps.DisplayLog.IDLAppSettings>().Object,
                new Stub<GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>().Object, new Stub<FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>().Object,
                new Stub<OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG>().Object, log => null);

            Assert.Null(provider.ShowOpenSingle());
            Assert.Null(provider.ShowAddLogs());
            Assert.Null(provider.ShowGetLogPaths());
            Assert.Null(provider.ShowImportCpt());
            Assert.Null(provider.ShowOpenImage());
            // Five calls, five filters: each method sets a filter before showing.
            Assert.Equal(5, filters.Count);
            using (var fileDialog = new System.Windows.Forms.OpenFileDialog())
            {
                foreach (var filter in filters)
                {
                    // A real OpenFileDialog throws ArgumentException on a malformed filter, so
                    // this loop checks each filter's format.
                    fileDialog.Filter = filter;
                }
            }
        }

        [Fact]
        public void SingleLogPresenterShowsTheLogItIsGivenAndAllowsPrintingOnlyThen()
        {
            // Program keeps the bootstrapper and appSettings in private static fields. Reflection
            // sets them here and finally clears them.
            var program = typeof(GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN).Assembly.GetType("GARRARIX.Program");
            var bootField = program.GetField("bootstrapper", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var settingsField = program.GetField("appSettings", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            using (var bootstrapper = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            try
            {
                // The document the per-log commands take reads the program's settings.
                bootField.SetValue(null, bootstrapper);
                bootstrapper.Container.Resolve<GOGNFFKCFFJBFFBANGCBNMOOAIOPCNKIANMB>().Initialize();
                settingsField.SetValue(null, bootstrapper.Container.Resolve<Fennoro.Apps.DisplayLog.IDLAppSettings>());
                var presenter = bootstrapper.Container.Resolve<DPDOMDBLHCCGGFMKGPMAAIDMILDLMOJAGGCP>();
                // With no graph, printing is not allowed.
                Assert.False(presenter.PrintAllowed);
                int printChanges = 0;
                presenter.PrintAllowedChanged += (s, e) => printChanges++;

                var graph = new Stub<FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>();
                graph.Values["get_Name"] = "HOLE-1";
                presenter.LogGraph = graph.Object;
                Assert.True(presenter.PrintAllowed);
                // Setting a graph raises one change, and the presenter attaches to the graph.
                Assert.Equal(1, printChanges);
                Assert.Contains("AttachToGraph", graph.Calls);

                presenter.LogGraph = null;
                Assert.False(presenter.PrintAllowed);
                // Clearing LogGraph turns printing off and detaches from the old graph.
                Assert.Contains("DetachFromGraph", graph.Calls);
            }
            finally
            {
                settingsField.SetValue(null, null);
                bootField.SetValue(null, null);
            }
        }

        [Fact]
        public void OpenSingleLoadsTheChosenPelraroFileAsItsGraphAndRemembersItsFolder()
        {
            // The path only has to be a string: the loader below is stubbed, so no file is read.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "j5-logs", "push1.dat");
            var dialog = new Stub<OKCLGIHOBDPOFLFOAGDHEKNBLONOEOKKHMHD.MFIODCFOIBANNMJDAFBCCPCFEGJGMABKLKEE>();
            dialog.Values["Show"] = (Func<bool>)(() => true);
            dialog.Values["get_FileName"] = path;
            var settings = new Stub<Fennoro.Apps.DisplayLog.IDLAppSettings>();
            var log = new Stub<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>().Object;
            var loader = new Stub<OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG>();
            var opened = new List<LogType>();
            // Only this path counts as a Pelraro log, and the load method records the log type it
            // is asked for.
            loader.Values["IsPelraroLog"] = (Func<string, bool>)(p => p == path);
            loader.Values["CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG"] = (Func<string, LogType, NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>)((p, t) => { opened.Add(t); return log; });
            var graph = new Stub<FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>().Object;
            var provider = new OOGCKBJFNADAIAJGDLMKGNCHLCEHKCNGNPML(dialog.Object, settings.Object,
                new Stub<GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>().Object, new Stub<FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>().Object,
                loader.Object, l => ReferenceEquals(l, log) ? graph : null);

            // The last constructor argument maps the loaded log to graph, which ShowOpenSingle
            // returns. The file is opened exactly once, as Pelraro.
            Assert.Same(graph, provider.ShowOpenSingle());
            Assert.Equal(LogType.Pelraro, Assert.Single(opened));
            // The chosen file's folder is stored as WorkingDirectory.
            Assert.Equal(System.IO.Path.GetDirectoryName(path), settings.Values["get_WorkingDirectory"]);
        }

        [Fact]
        public void CrossSectionPresenterSyncsTheYAxesAsTheBoxSaysAndSavesTheChoice()
        {
            var program = typeof(GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN).Assembly.GetType("GARRARIX.Program");
            var bootField = program.GetField("bootstrapper", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var settingsField = program.GetField("appSettings", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            using (var bootstrapper = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            try
            {
                bootField.SetValue(null, bootstrapper);
                var container = bootstrapper.Container;
                container.Resolve<GOGNFFKCFFJBFFBANGCBNMOOAIOPCNKIANMB>().Initialize();
                settingsField.SetValue(null, container.Resolve<Fennoro.Apps.DisplayLog.IDLAppSettings>());
                var settings = new Stub<Fennoro.Apps.DisplayLog.IDLAppSettings>();
                settings.Values["get_CrossSectionYAxesSynched"] = true;
                var view = container.Resolve<Fennoro.PcrDataSal.I_PCR_CrossSection_Graph_View>();
                var presenter = new MKCLOBGGFJGKHMBANFGKEBBKJFEIAIGMMKFB(container, container.Resolve<IXDAREN.GHGEGCCIFFGMLDBMKLHMAPHFLKFEHONBIBDI>(), view, settings.Object);
                // The saved choice of true makes the view's box start checked.
                Assert.True(view.SyncChecked);

                var crossSection = container.Resolve<GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>().CrossSection;
                presenter.CrossSection = crossSection;
                // Assigning CrossSection applies the box state to it.
                Assert.True(crossSection.YAxesSynched);

                view.SyncChecked = false;
                Assert.False(crossSection.YAxesSynched);
                // Unchecking the box unsyncs the Y axes, stores false in the settings and saves
                // them.
                Assert.Equal(false, settings.Values["get_CrossSectionYAxesSynched"]);
                Assert.Contains("Save", settings.Calls);
            }
            finally
            {
                settingsField.SetValue(null, null);
                bootField.SetValue(null, null);
            }
        }
    }
}
