/*
 * Tests window- and dialog-level parts of the viewer. Some objects come from a fresh
 * bootstrapper's container, such as the text window and the logs and graph in the elevation test.
 * Panels, dialogs and a response document are built directly and driven through their methods, or
 * through private members reached by reflection. The elevation test also sets non-public static
 * fields of GARRARIX.Program and answers modal dialogs from a WinForms timer. It writes a
 * temporary .dat and .e archive and undoes all of this in finally.
 */
using System.Linq;
using System.Windows.Forms;
using EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD;
using GARRARIX;
using PEIENCENAELBKPMGCDGJOGMHEHCKGGLMMDBK;
using Unity;
using Xunit;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using System;
using System.Runtime.Serialization;

namespace Viewer.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void InfoCommandsGetATextWindowFromTheContainer()
        {
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            using (var window = bootstrapper.Container.Resolve<IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP>())
            {
                // The container's registration for IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP must give
                // the concrete LLLHNFJACAKFFPLGDIJBHOOAHGMNIACAPLGF; the setters are then read
                // back unchanged, CRLF included.
                Assert.IsType<LLLHNFJACAKFFPLGDIJBHOOAHGMNIACAPLGF>(window);
                window.Title = "[log]";
                window.DisplayText = "line 1\r\nline 2";
                Assert.Equal("[log]", window.Title);
                Assert.Equal("line 1\r\nline 2", window.DisplayText);
            }
        }

        [Fact]
        public void ReportHeaderIsTrimmedForStorageAndBlankedForPrinting()
        {
            // One field of each kind: padded text, an all-blank string, null, and a plain value.
            var entered = new ProjectInfo { Company = "  Acme ", ProjectId = "   ", Operator = null, Client = "C" };
            var stored = HJEDKOHAHOPLJGBDIMLNILGOJNHNHNMPHFNP.KGLAEPGMOINMMCFHLGPAIJNDNENHHFMHLJKF(entered);
            // Storing trims "  Acme " to "Acme", and both the blank ProjectId and the null
            // Operator come out null.
            Assert.Equal(new[] { "Acme", null, null, "C" }, new[] { stored.Company, stored.ProjectId, stored.Operator, stored.Client });
            // Printing turns those nulls into empty strings and leaves the other values as stored.
            var printed = HJEDKOHAHOPLJGBDIMLNILGOJNHNHNMPHFNP.CNIKPIJNADDEHIODICDJNNADFOHCDCOEJLDG(stored);
            Assert.Equal(new[] { "Acme", "", "", "C" }, new[] { printed.Company, printed.ProjectId, printed.Operator, printed.Client });
        }

        [Fact]
        public void LeftPanelListsEachLogOnceAndSendsTheSelectedOneOn()
        {
            using (var panel = new NDPFHMNIKJGENOEOJFGKEHEDLBAAJPGOFMIO())
            {
                string overlay = null, cross = null;
                panel.OAONLNLNKFMKFMDPPMMAONBHDNJCFHHKDEHA += (s, e) => overlay = e.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK;
                panel.IGALKHNPBNCEDPDNBKMFOEJPJKONINIKCANL += (s, e) => cross = e.DLEOCLBFFBCHKJNEEDHIDMBFJNDCKBJDOFOK;
                panel.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(@"C:\logs\a.mip");
                // The same file given again in other case is listed once: a.mip, then
                // C:\LOGS\A.MIP and b.hpt, leaves just two items, shown by file name only.
                panel.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(new System.Collections.Generic.List<string> { @"C:\LOGS\A.MIP", @"C:\logs\b.hpt" });
                ListBox list = panel.Controls.OfType<ListBox>().Single();
                Assert.Equal(new object[] { "a.mip", "b.hpt" }, list.Items.Cast<object>().ToArray());

                // Selection matches the path ignoring case, and the overlay request carries the
                // listed C:\logs\b.hpt, not the casing passed in.
                panel.NBHHELDOHPALLLBILDLKMIBCGIICIJGOELNE(@"c:\logs\B.hpt");
                // Menu item 1 must raise the event handled by overlay with the selected path.
                list.ContextMenuStrip.Items[1].PerformClick();
                Assert.Equal(@"C:\logs\b.hpt", overlay);

                // With nothing selected (no single log shown), no request goes out.
                panel.NBHHELDOHPALLLBILDLKMIBCGIICIJGOELNE(null);
                // With no selection, clicking item 2 must leave cross null.
                list.ContextMenuStrip.Items[2].PerformClick();
                Assert.Null(cross);
            }
        }
    

        /// <summary>
        /// A stub whose members do nothing and return null, which is enough to construct the
        /// response document without a graph or logs.
        /// </summary>
        private class MultiLog : EPNOAFAJMAJBLIFDOAAJIPJBLIDFNGGJGLKD
        {
            public MELTALIO.IXYGraph Graph => null;
            public GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> Logs => null;
            public DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD ValueType { get; set; }
            public bool PeaksAligned { get; set; }
            public void AttachToGraph(MELTALIO.IXYGraph p0) { }
            public void DetachFromGraph() { }
            public void Dispose() { }
        }

        [Fact]
        public void ResponseDocumentSavesItsLogsUnderTheirNamesAndRefusesOnceDisposed()
        {
            var document = new NOJHMBHCJNAHCEMEGEBIGMMPNBJKCOKFLBOG(new MultiLog());
            var info = new SerializationInfo(typeof(NOJHMBHCJNAHCEMEGEBIGMMPNBJKCOKFLBOG), new FormatterConverter());
            document.GetObjectData(info, new StreamingContext());
            var names = new System.Collections.Generic.List<string>();
            foreach (SerializationEntry entry in info) { names.Add(entry.Name); }
            // Exactly three entries, in this order, even though the stub has no logs and no graph.
            Assert.Equal(new[] { "preLog", "postLog", "stackedLineGraph" }, names);

            // After Dispose both the PreLog setter and GetObjectData throw
            // ObjectDisposedException.
            document.Dispose();
            Assert.Throws<ObjectDisposedException>(() => document.PreLog = null);
            Assert.Throws<ObjectDisposedException>(() => document.GetObjectData(info, new StreamingContext()));
        }
    

        // Ticking Elevation on the single-log view (log opened before): the model length is asked
        // (answered 30), the length table lists it (closed), every pane is in elevation mode and
        // the log is drawn at length less depth; unticking returns to depth without asking again.
        [Fact]
        public void ElevationBoxAsksTheLogsModelLengthAndSwitchesThePanes()
        {
            // A unique temp name per run; the .e archive later reuses it with ".e" added.
            string dat = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "elevation-" + Guid.NewGuid().ToString("N") + ".dat");
            // Program is found by name in the assembly of AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE,
            // and its non-public static fields are set through reflection.
            var program = typeof(AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE).Assembly.GetType("GARRARIX.Program");
            var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            using (var timer = new Timer { Interval = 50 })
            try
            {
                var c = bootstrapper.Container;
                // Set before the window is created and nulled again in finally, so the statics do
                // not stay set after this test.
                program.GetField("bootstrapper", flags).SetValue(null, bootstrapper);
                c.Resolve<GOGNFFKCFFJBFFBANGCBNMOOAIOPCNKIANMB>().Initialize();
                program.GetField("appSettings", flags).SetValue(null, c.Resolve<Fennoro.Apps.DisplayLog.IDLAppSettings>());
                // The depths below are in feet, whatever unit system the saved settings hold.
                c.Resolve<DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>().DefaultUnitType = Fennoro.Log.Data.UnitSystem.English;
                int columns = c.Resolve<DRARENEX.FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>().HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[Fennoro.Log.Data.LogType.Hpt]
                    .EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP().NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count;
                // Two rows, every column 1.0 in the first and 2.0 in the second, so the depths are
                // 1 and 2 ft.
                System.IO.File.WriteAllLines(dat, new[] { "1.0", "2.0" }.Select(d => string.Join("\t", Enumerable.Repeat(d, columns))));
                using (var window = new AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE())
                {
                    var log = c.Resolve<OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG>().CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dat, Fennoro.Log.Data.LogType.Hpt);
                    window.SingleLog = c.Resolve<Func<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>>()(log);
                    var prompts = new System.Collections.Generic.List<string>();
                    // The timer fires during the modal dialogs' message loops. Each open modal
                    // form's title is recorded; a form with a text box gets 30 and its OK button
                    // pressed, and one without is closed.
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        {
                            prompts.Add(dialog.Text);
                            TextBox input = dialog.Controls.OfType<TextBox>().FirstOrDefault();
                            if (input == null) { dialog.Close(); continue; }
                            input.Text = "30";
                            dialog.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.OK).PerformClick();
                        }
                    };
                    timer.Start();
                    var field = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                    // The single-log view is reached through the window's private singlePresenter
                    // and that presenter's _view field, to find its only CheckBox.
                    object presenter = typeof(AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE).GetField("singlePresenter", field).GetValue(window);
                    var view = (Control)presenter.GetType().GetField("_view", field).GetValue(presenter);
                    CheckBox box = view.Controls.OfType<CheckBox>().Single();
                    // InvokeOnClick is protected on Control, so it is called through reflection to
                    // raise the box's Click handlers.
                    Action click = () => typeof(Control).GetMethod("InvokeOnClick", field).Invoke(box, new object[] { box, EventArgs.Empty });
                    click();
                    // The first click opens two modal dialogs, in this order: the length prompt,
                    // then the length table.
                    Assert.Equal(new[] { "Model Length", "Model Length Config" }, prompts);
                    // The table must hold the answered 30 under this .dat path.
                    Assert.Equal(30f, NFDDFAPENKMILLOLNLHLIMCBEMHIGKOABKFC.ModelLengths.GetLengths(false)[dat]);
                    Assert.All(window.SingleLog.Graph.Cast<Fennoro.Components.Graphing.SingleLineGraph>(), pane => Assert.True(pane.ElevationMode));
                    // Drawn at the model length less the depth: 30 ft less 1 and 2 ft.
                    var depthAxis = window.SingleLog.Graph.XAxis;
                    // Depths 1 and 2 drawn at 30 − 1 = 29 and 30 − 2 = 28, so the axis runs from
                    // 28 to 29; rounding to 2 places absorbs float error.
                    Assert.Equal(new[] { 28.0, 29.0 }, new[] { Math.Round(depthAxis.Min, 2), Math.Round(depthAxis.Max, 2) });
                    click();
                    Assert.False(window.SingleLog.Graph.ElevationMode);
                    // Still 2 prompts after the second click, so switching back to depth asked
                    // nothing.
                    Assert.Equal(2, prompts.Count);
                    // Inf data: a bracketed line's fourth field gives the feet, a quoted tag the
                    // meters; the unit missing is asked (30). A .e model whose metadata lacks the
                    // second length falls back to the inf data.
                    Func<string, string, bool, float> get = (path, data, metric) => NFDDFAPENKMILLOLNLHLIMCBEMHIGKOABKFC.ModelLengths.GetLength("x", path, data, metric);
                    // Feet wanted, and the bracketed line's fourth field is 25, so 25 comes back.
                    Assert.Equal(25f, get(dat + "a", "[a] b c,1,2,25", false));
                    // Meters wanted and the tag's value is 0: the result is the 30 the timer types
                    // in.
                    Assert.Equal(30f, get(dat + "b", "<if x='0'> [a] b c,1,2,25", true));
                    // Feet wanted with a fourth field of 0: again the timer's 30.
                    Assert.Equal(30f, get(dat + "c", "<if x='25'> [a] b c,1,2,0", false));
                    // An archive holding only a metadata entry named after the .dat; with it the
                    // lookup must still return the 25 from the data string.
                    using (var zip = new Ionic.Zip.ZipFile()) { zip.AddEntry(System.IO.Path.GetFileName(dat) + "_metadata.edef", "Arc V123456.7 x 123456.7 ft"); zip.Save(dat + ".e"); }
                    Assert.Equal(25f, get(dat + ".e", "[a] b c,1,2,25", false));
                    // A length asked for a .e model is written into the model archive.
                    Assert.Equal(30f, get(dat + ".e", null, true));
                    using (var zip = Ionic.Zip.ZipFile.Read(dat + ".e"))
                    using (var reader = new System.IO.StreamReader(zip[System.IO.Path.GetFileName(dat) + ".toml"].OpenReader()))
                    {
                        // Metric was asked for, and the archive's new .toml entry begins with the
                        // length given with three decimals and an m.
                        Assert.StartsWith("ModelLength = 30.000m", reader.ReadToEnd());
                    }
                }
            }
            finally
            {
                // Statics are nulled and both files deleted even when an assertion above fails.
                program.GetField("appSettings", flags).SetValue(null, null);
                program.GetField("bootstrapper", flags).SetValue(null, null);
                System.IO.File.Delete(dat);
                System.IO.File.Delete(dat + ".e");
            }
        }

        [Fact]
        public void ImageExportDialogGivesThePageInTheChosenUnitAndKeepsTheRangeInsideTheGraphs()
        {
            using (var dialog = new ALDPFBPLNJMKDKHPJBHBJICCPDCJPBDOBGAK())
            {
                // Three graph names, so the valid graph indices are 0 to 2.
                dialog.HDOFIIKCLNOKCJBNNBEDOEGLEEKFKPLNEIDB(new[] { "MIP", "HPT", "EC" });
                dialog.DBHHLNCFMHGNKFDBGKMOBFEJBAPGADCJDNHC(5);
                dialog.GJDEFEACPIBCGNEEIOILKAGKGLMNDADKCFAP(2);
                dialog.PFEKCCMPJNNDGMJMOJNELIDFFADHLEABFNLJ(2);
                // 8.5 × 96 = 816 and 11 × 96 = 1056; the width getter returns the 816 exactly as
                // given.
                dialog.CNPEJOLOMMIDFNENHOCGAAAIECGFMGPLMLFJ(8.5f * 96f);
                dialog.JIMICGAIOGKLIHIJJFCNLGCAJELCLNOPPMGK(11f * 96f);
                Assert.Equal(816f, dialog.FHEFMHLDDPLABEPKACFAOLECEGKMGLIMJJKC());
                dialog.NEFHDHNKHOONAFKIMBNNBDGMJNCALEEIAJIM(System.Drawing.GraphicsUnit.Inch);
                // The unit set before the dialog shows does not rescale the sizes just given.
                Assert.Equal(new[] { 816f, 1056f }, new[] { dialog.FHEFMHLDDPLABEPKACFAOLECEGKMGLIMJJKC(), dialog.HMIOEDIHALEOCNMECDNBELDNKMHLFMJJHANP() });
                Assert.Equal(System.Drawing.GraphicsUnit.Inch, dialog.IBJMNHCMEIGNGIMCKLBHDIAGPOHCNCHEJFHK());
                // Two graphs from the third of three: the start moves back so both fit; a length
                // beyond the graphs is refused.
                Assert.Equal(1, dialog.BKKKBOPFCGHEDDGHNDCHLAJMHAEGGJPHFEAF());
                Assert.Equal(2, dialog.JBJDGBNCBEOJFKLJEHPOIFFKOAJJMKHGCADI());
                // A count of 4 exceeds the 3 graphs and throws ArgumentOutOfRangeException.
                Assert.Throws<ArgumentOutOfRangeException>(() => dialog.PFEKCCMPJNNDGMJMOJNELIDFFADHLEABFNLJ(4));
                // With the Print DPI type chosen, the DPI getter must give 300.
                dialog.ANEJBOJFOHDNMEHJMDLFKOEGNGHCONADJHDK(Fennoro.Apps.DisplayLog.DpiType.Print);
                Assert.Equal(300f, dialog.GGLFLHFOIPCLLOBGEGFKHOGDBLFABAODMKHK());
            }
        }
    }
}
