/*
 * Runs the display-log settings and data objects against a fresh container per test. Settings come
 * from the container built by NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA and are pointed at an in-memory
 * provider, so save, reload, overlay-default filtering and working-folder fallback can be checked
 * without a user.config file. Other tests write custom column data into a log zip and read it back
 * as JSON, and read back the static pressure dialog's header texts. The last test answers the
 * manual SWL question by closing modal forms from a timer.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using Fennoro.Apps.DisplayLog.CustomDataSetMaker;
using Fennoro.Log.Data.CustomDataSets;
using Newtonsoft.Json;
using System.Linq;
using EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD;
using Fennoro.Apps.DisplayLog;
using Fennoro.Apps.Precision.BL;
using Fennoro.Log.Data;
using Fennoro.Log.Graph;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    public class AppSettingsTests
    {
        // The test host's own configuration can't hold user settings under Mono: the settings
        // keep their values in this store instead, as the user.config file would.
        private class MemoryProvider : SettingsProvider
        {
            /// <summary>
            /// Values by setting name. A store made before the first boot outlives both containers
            /// in a test, so the second boot reads what the first one saved.
            /// </summary>
            public readonly Dictionary<string, object> Saved = new Dictionary<string, object>();
            public override string ApplicationName { get; set; }
            public override string Name { get { return "Memory"; } }

            public override SettingsPropertyValueCollection GetPropertyValues(SettingsContext context, SettingsPropertyCollection collection)
            {
                var values = new SettingsPropertyValueCollection();
                foreach (SettingsProperty p in collection)
                {
                    var v = new SettingsPropertyValue(p);
                    object saved;
                    // A stored value is handed back marked not dirty, so the settings treat it as
                    // loaded rather than changed. A name that was never saved gets a value object
                    // with nothing set on it.
                    if (Saved.TryGetValue(p.Name, out saved)) { v.PropertyValue = saved; v.IsDirty = false; }
                    values.Add(v);
                }
                return values;
            }

            public override void SetPropertyValues(SettingsContext context, SettingsPropertyValueCollection collection)
            {
                // Keeps each live property value object as it is, not serialized text, and a later
                // save of the same name overwrites the earlier one.
                foreach (SettingsPropertyValue v in collection) Saved[v.Name] = v.PropertyValue;
            }
        }

        private static IDLAppSettings Open(IUnityContainer container, MemoryProvider store)
        {
            // The cast to DLAppSettings reaches Providers and Properties. Each property's Provider
            // is then set to the store so its reads and writes go through it.
            var settings = (DLAppSettings)container.Resolve<IDLAppSettings>();
            settings.Providers.Add(store);
            foreach (SettingsProperty p in settings.Properties) p.Provider = store;
            return settings;
        }

        // The graph configurer that registers the layout store may not be built yet.
        private static NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA Boot()
        {
            var boot = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA();
            // Registers the layout-store settings as a singleton only when nothing has registered
            // them yet, so an existing registration is left untouched.
            if (!boot.Container.IsRegistered<ISingleLogStackedGraphSettings>())
            {
                boot.Container.RegisterSingleton<ISingleLogStackedGraphSettings, SingleLogStackedGraphSettings>();
            }
            return boot;
        }

        [Fact]
        public void SettingsAreOneInstanceAndSurviveSaveAndReload()
        {
            // One store shared by both boots plays the part of the user.config file across an
            // application restart.
            var store = new MemoryProvider();
            using (var boot = Boot())
            {
                var settings = Open(boot.Container, store);
                // Resolving again returns the very same object, so the settings are a single
                // instance within the container.
                Assert.Same(settings, boot.Container.Resolve<IDLAppSettings>());
                settings.DocCompany = "Acme";
                settings.PreviousLogs = new Dictionary<string, DateTime> { { "a.p3d", new DateTime(2020, 1, 2) } };
                settings.Save();
            }
            // The first load upgraded once and cleared the flag.
            Assert.Equal(false, store.Saved["UpgradeSettings"]);
            // A second container builds a new settings object, which reads back through the same
            // store.
            using (var boot = Boot())
            {
                var settings = Open(boot.Container, store);
                Assert.Equal("Acme", settings.DocCompany);
                Assert.Equal(new DateTime(2020, 1, 2), settings.PreviousLogs["a.p3d"]);
                // A missing working folder falls back to an existing one.
                settings.WorkingDirectory = "/no/such/folder";
                Assert.True(System.IO.Directory.Exists(settings.WorkingDirectory));
            }
        }

        [Fact]
        public void OverlayDefaultsKeepOnlyGraphsTheLogTypeCanShow()
        {
            using (var boot = Boot())
            {
                var settings = Open(boot.Container, new MemoryProvider());
                // Takes the first preset group that has at least one value type, so valid is a key
                // taken from that group's own presets.
                var group = boot.Container.Resolve<IGeneralSettings>().PresetsDefaultGroups.Values.First(g => g.Presets.ValueTypes.Count > 0);
                string valid = group.Presets.ValueTypes[0].ValueTypeKey;
                // The three entries cover three cases: a valid primary with no alternate, an
                // unknown primary with a valid alternate, and both keys unknown.
                var graphs = new List<DefaultGraphInfo>
                {
                    new DefaultGraphInfo(valid, null, 1f, false, default(ColumnDisplayType)),
                    new DefaultGraphInfo("no such key", valid, 2f, true, default(ColumnDisplayType)),
                    new DefaultGraphInfo("no such key", "nor this", 3f, false, default(ColumnDisplayType)),
                };
                settings.SetOverlayDefaultGraphs(group.LogType, graphs);

                var kept = settings.GetOverlayDefaultGraphs(group.LogType);
                // The entry with both keys unknown is dropped, which leaves two of the three.
                Assert.Equal(2, kept.Count);
                Assert.Equal(graphs[0], kept[0]);
                // Only the alternate is valid: it becomes the primary, with no alternate.
                Assert.Equal(new DefaultGraphInfo(valid, null, 2f, true, default(ColumnDisplayType)), kept[1]);

                // When every entry is unknown, the getter returns null rather than an empty list.
                settings.SetOverlayDefaultGraphs(group.LogType, new List<DefaultGraphInfo> { graphs[2] });
                Assert.Null(settings.GetOverlayDefaultGraphs(group.LogType));
            }
        }

        /// <summary>
        /// An empty formatter, enough to construct the dialog view.
        /// </summary>
        private class NoFormatter : Fennoro.Apps.DisplayLog.ViewModels.IFormatter { }

        [Fact]
        public void StaticPressureTableFindsItsColumnsByTheNamesItGaveThem()
        {
            using (var view = new Fennoro.Apps.DisplayLog.UI.StaticPressureDialogView(new NoFormatter()))
            {
                // Header texts set through the view are expected back unchanged.
                view.DepthHeaderText = "Depth (ft)";
                view.PressureHeaderText = "Pressure (psi)";
                Assert.Equal("Depth (ft)", view.DepthHeaderText);
                Assert.Equal("Pressure (psi)", view.PressureHeaderText);
            }
        }

        [Fact]
        public void CustomDataIsWrittenIntoTheLogZipAsJson()
        {
            // A randomly named folder per run, removed at the end of the test.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string log = Path.Combine(dir, "well.zip");
            // A zip with one unrelated entry, so the test can check that writing custom data keeps
            // the entries already there.
            using (var zip = new Ionic.Zip.ZipFile()) { zip.AddEntry("well.bin", new byte[] { 1 }); zip.Save(log); }

            // A file the reader does not take gets an empty object that still writes into it.
            var data = (CustomDataObject)CustomDataObject.FromFile(log);
            Assert.Equal(log, data.FilePath);
            Assert.Null(data.CustomColumns);
            var column = new CustomColumnObject("Moisture", "%");
            // The assertions below read the second argument back as MetricDepth and the third as
            // Value.
            column.Points.Add(new CustomColumnPoints(1f, 0.3048f, 12.5f));
            data.CustomColumns = new Dictionary<string, CustomColumnObject> { { column.FullTitle, column } };
            data.WriteToFile();

            using (var zip = Ionic.Zip.ZipFile.Read(log))
            {
                Assert.Contains(zip.Entries, e => e.FileName == "well.bin");
                // Single: the write adds exactly one entry besides well.bin, and that entry holds
                // the JSON.
                var entry = zip.Entries.Single(e => e.FileName != "well.bin");
                string json;
                using (var reader = new StreamReader(entry.OpenReader())) json = reader.ReadToEnd();
                // Deserialized with Json.NET defaults, so the written JSON has to map back onto
                // CustomDataObject's properties.
                var back = JsonConvert.DeserializeObject<CustomDataObject>(json);
                var point = back.CustomColumns[column.FullTitle].Points.Single();
                Assert.Equal(12.5f, point.Value);
                Assert.Equal(0.3048f, point.MetricDepth);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ManualSwlSetIsNotLoadedWhenTheUserDeclines()
        {
            var set = new List<ManualSwlData> { new ManualSwlData(1f, 2f) };
            var data = new CustomDataObject("well.zip", null, null,
                new CustomSwlObject(null, "a", null, new Dictionary<string, IList<ManualSwlData>> { { "a", set } }), null);
            // The default set loads without a question; the next load is declined.
            Assert.Same(set, data.LoadManualSwlDataSet(false, false));
            // A WinForms timer ticks only while a message loop runs. The modal question box runs
            // one, so the tick finds the box and sets DialogResult to No, which closes it.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the open forms first, because closing a form changes
                    // Application.OpenForms while the loop runs.
                    foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToList())
                        box.DialogResult = System.Windows.Forms.DialogResult.No;
                };
                timer.Start();
                // This call shows a question that the timer declines, and the load then returns
                // null.
                Assert.Null(data.LoadManualSwlDataSet(true, true));
            }
        }
    }
}
