/*
 * Checks the print path: the print options dialog and its controller, the footer and
 * document-properties editors, and the print document's line fitting and page drawing. Most facts
 * resolve their parts from a fresh container built by four registration calls and stub the rest
 * with Stub<T>, reading back what the code under test wrote through setters. The options facts
 * seed the view's Show as a delegate that may set values and returns the OK answer, showing that
 * choices are written back only when it returns true. The last fact boots the full application
 * container, renders one page into a bitmap and checks where the ink lands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    public class PrintingTests
    {
        /// <summary>
        /// Each fact gets its own container, so registrations and container-held instances are
        /// never shared between tests.
        /// </summary>
        private static IUnityContainer Container()
        {
            var container = new UnityContainer();
            KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.UnityConfiguration.Configure(container);
            IXDAREN.UnityConfiguration.Configure(container);
            FKLPDCJMHCAEDAACFKFNMPIKANNFBLIOKPAM.UnityRegistrations.Configure(container);
            NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.UnityConfiguration.Configure(container);
            return container;
        }

        /// <summary>
        /// Walks all descendant controls depth first, each parent before its children; the root
        /// itself is left out.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        [Fact]
        public void PrintOptionsDialogKeepsItsValuesAndControlsInStep()
        {
            var view = Container().Resolve<JJANKOPAKCGIDJAOHCHJPGPFKMLLBMENGIBC>();
            var form = (Form)view;
            // The only NumericUpDown carries graphs per page. The info-file box is the first
            // CheckBox not inside a ResponsePrintSettings panel.
            var upDown = All(form).OfType<NumericUpDown>().Single();
            var infBox = All(form).OfType<CheckBox>().First(c => !(c.Parent is Fennoro.Apps.DisplayLog.UI.ResponsePrintSettings));

            // The maximum is set before the value, so 4 is within range when NumericUpDown
            // receives it.
            view.MaxGraphsPerPage = 6;
            view.GraphsPerPage = 4;
            Assert.Equal(6m, upDown.Maximum);
            Assert.Equal(4m, upDown.Value);
            // The user's choice in the dialog reaches the value the print run reads.
            upDown.Value = 2m;
            Assert.Equal(2, view.GraphsPerPage);

            // IncludeInfFiles and the check box mirror each other in both directions.
            view.IncludeInfFiles = true;
            Assert.True(infBox.Checked);
            infBox.Checked = false;
            Assert.False(view.IncludeInfFiles);
            Assert.NotNull(view.FooterOptions);
            // The form is not in a using block, so it is disposed here.
            form.Dispose();
        }

        [Fact]
        public void FooterShowsTheInfoFileOrTheDocumentAndWritesOnlyTypedTextBack()
        {
            var container = Container();
            var doc = new Stub<GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>();
            doc.Values["get_Company"] = "DocCo";
            var settings = new Stub<Fennoro.Apps.DisplayLog.IDLAppSettings>();
            // The controller holds the document stub, whose Company reads "DocCo", and writes the
            // view's values back into it.
            var controller = new FooterController(doc.Object, settings.Object,
                container.Resolve<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA>(),
                new Stub<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO>().Object);
            var view = container.Resolve<JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP>();
            controller.InitializeView(view);

            // Handing over project info switches the view to the NfoFile source, shows its company
            // and blocks text entry.
            controller.OGCONPKAMKNKJHDCPIHEBPGKIJMCGJJPBHFC(new GARRARIX.ProjectInfo { Company = "NfoCo" });
            Assert.Equal(Fennoro.Apps.DisplayLog.UI.FooterDataSource.NfoFile, view.Source);
            Assert.Equal("NfoCo", view.Company);
            Assert.False(view.TextEntryAllowed);
            // An info-file footer is printed but never written into the document.
            Assert.Equal("NfoCo", controller.FIDKLNDGCDHADJEHDJAOGHCODJNGJCBNKCIH(true).Company);
            Assert.Equal("DocCo", doc.Values["get_Company"]);

            // Switching to Manual shows the document's company again.
            view.Source = Fennoro.Apps.DisplayLog.UI.FooterDataSource.Manual;
            Assert.Equal("DocCo", view.Company);
            // Typed text comes back from the same call and reaches the document through its
            // Company setter.
            view.Company = "Typed";
            Assert.Equal("Typed", controller.FIDKLNDGCDHADJEHDJAOGHCODJNGJCBNKCIH(true).Company);
            Assert.Equal("Typed", doc.Values["get_Company"]);

            // Without an info file the choice is hidden and the footer is the document's.
            controller.OGCONPKAMKNKJHDCPIHEBPGKIJMCGJJPBHFC(null);
            // A null info object hides the source choice and falls back to Manual.
            Assert.False(view.SourceVisible);
            Assert.Equal(Fennoro.Apps.DisplayLog.UI.FooterDataSource.Manual, view.Source);
        }

        [Fact]
        public void DocumentPropertiesPageEditsTheReportHeader()
        {
            var container = Container();
            var doc = new Stub<GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>();
            doc.Values["get_Company"] = "Old";
            var settings = new Stub<Fennoro.Apps.DisplayLog.IDLAppSettings>();
            var factory = container.Resolve<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA>();
            var files = new Stub<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO>().Object;
            // The page receives factories for the footer view and controller, and creates them
            // when it is attached.
            var page = new GARRARIX.GJJHPEGAANMBJMAALPCMPKMNCOMJLJHGBHLJ(doc.Object, () => container.Resolve<JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP>(),
                () => new FooterController(doc.Object, settings.Object, factory, files), settings.Object, factory, files);
            using (var panel = new Panel())
            {
                // With arguments 8 and 0, the view becomes the panel's first control at (8, 8).
                page.AttachToContainer(panel, 8, 0);
                var view = (JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP)panel.Controls[0];
                Assert.Equal(new System.Drawing.Point(8, 8), ((Control)view).Location);
                // InitializeValues loads "Old" into the view. After an edit, ApplyChanges returns
                // true and writes "New" into the document.
                page.InitializeValues(panel);
                Assert.Equal("Old", view.Company);
                view.Company = "New";
                Assert.True(page.ApplyChanges(panel));
                Assert.Equal("New", doc.Values["get_Company"]);
            }
        }

        [Fact]
        public void PrintOptionsOfferGraphsPerPageCappedAndWriteChoicesBackOnlyOnOk()
        {
            var container = Container();
            // Both print-document facts run this extra Configure before resolving the print
            // document.
            CHCHOGADDICLAKIGMOIEAAGEIBCMOEJNIOLG.KOAMKJCLECNLEJLIHPJFGIGBOADELOAOKPOM.Configure(container);
            var view = new Stub<JJANKOPAKCGIDJAOHCHJPGPFKMLLBMENGIBC>();
            bool confirm = false;
            // Show answers with confirm, which starts false, so the first options.Show is a
            // cancel.
            view.Values["Show"] = (Func<bool>)(() => confirm);
            var footer = new Stub<HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB>();
            footer.Values["InitializeView"] = (Func<JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP, HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB>)(v => footer.Object);
            var options = new PrintOptionsController(view.Object, footer.Object);
            // ParameterOverride supplies this controller as the constructor argument named
            // options.
            var printDoc = container.Resolve<GARRARIX.GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH>(new Unity.Resolution.ParameterOverride("options", options));
            var cross = new Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DLCDHKEPMGBINHDCHPEBBLIAHDKGIGCCDCII>();
            // The cross-section logs come fresh from the container, with no graph added.
            cross.Values["get_Logs"] = container.Resolve<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNFJBMIOLOALGCJIECICMLHMKJGEALBELLDL<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>>();
            var doc = new Stub<GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>();
            doc.Values["get_CrossSection"] = cross.Object;
            printDoc.Document = doc.Object;

            printDoc.PrintType = Fennoro.Apps.DisplayLog.PrintType.CrossSection;
            printDoc.BNGFOINKLKMBEMKFNNHONBDEINOMNDJDBMMD(9);
            Assert.False(options.Show(printDoc));
            Assert.Equal(true, view.Values["get_GraphsPerPageVisible"]);
            // Without a graph the page maximum is 5, and the stored 9 is offered capped at it.
            Assert.Equal(5, view.Values["get_MaxGraphsPerPage"]);
            Assert.Equal(5, view.Values["get_GraphsPerPage"]);
            // After the cancel, the stored value is still the 9 that was set before.
            Assert.Equal(9, printDoc.ALAJPDIKOPGPCLGHCALONOCBOLEHHFFGLDMA());

            confirm = true;
            view.Values["get_GraphsPerPage"] = 3;
            // The delegate plays the user: it picks 3 and answers OK, and the print document then
            // stores 3.
            view.Values["Show"] = (Func<bool>)(() => { view.Values["get_GraphsPerPage"] = 3; return confirm; });
            Assert.True(options.Show(printDoc));
            Assert.Equal(3, printDoc.ALAJPDIKOPGPCLGHCALONOCBOLEHHFFGLDMA());

            // A single log offers no graphs-per-page choice, so the stored value stays.
            printDoc.PrintType = Fennoro.Apps.DisplayLog.PrintType.MultiLog;
            var overlay = new Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM>();
            overlay.Values["get_Logs"] = container.Resolve<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNFJBMIOLOALGCJIECICMLHMKJGEALBELLDL<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>>();
            doc.Values["get_Overlay"] = overlay.Object;
            // Show still returns true with the overlay, but graphs per page is hidden and the
            // stored 3 is unchanged.
            Assert.True(options.Show(printDoc));
            Assert.Equal(false, view.Values["get_GraphsPerPageVisible"]);
            Assert.Equal(3, printDoc.ALAJPDIKOPGPCLGHCALONOCBOLEHHFFGLDMA());
        }

        [Fact]
        public void TextPagesWrapAfterTheLastWholeWordAndBreakOverlongWords()
        {
            // FitLine is private and static, so it is found by reflection. Its last parameter is
            // an out value that comes back in args[5], and its result is a character count.
            var fitLine = typeof(GARRARIX.GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH).GetMethod("FitLine", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            using (var bmp = new System.Drawing.Bitmap(10, 10))
            using (var g = System.Drawing.Graphics.FromImage(bmp))
            {
                var font = System.Drawing.SystemFonts.DefaultFont;
                // The width is exactly "aaa bbb" plus one pixel, so two words fit and the third
                // does not.
                float width = g.MeasureString("aaa bbb", font).Width + 1f;
                var args = new object[] { "aaa bbb ccc", 0, g, font, width, null };
                // From index 0, 8 characters are taken: "aaa bbb " with its trailing space, so the
                // next call starts at "ccc".
                Assert.Equal(8, fitLine.Invoke(null, args));
                Assert.Equal("aaa bbb ", args[5]);
                // The rest of the line starts where the last call stopped and fits whole.
                args = new object[] { "aaa bbb ccc", 8, g, font, width, null };
                // From index 8, the 3 remaining characters fit whole.
                Assert.Equal(3, fitLine.Invoke(null, args));
                // A single word wider than the page is cut to what fits.
                args = new object[] { "abcdefghijklmnopqrstuvwxyz", 0, g, font, width, null };
                // With no space to break at, the count is at least 1 and below the word's 26
                // letters, and the taken text measures within the width.
                int n = (int)fitLine.Invoke(null, args);
                Assert.InRange(n, 1, 25);
                Assert.True(g.MeasureString((string)args[5], font).Width <= width);
            }
        }

        [Fact]
        public void AllDissipationTestsAreOfferedOnlyWithMoreThanOneAndWrittenBackOnOk()
        {
            var container = Container();
            CHCHOGADDICLAKIGMOIEAAGEIBCMOEJNIOLG.KOAMKJCLECNLEJLIHPJFGIGBOADELOAOKPOM.Configure(container);
            var view = new Stub<JJANKOPAKCGIDJAOHCHJPGPFKMLLBMENGIBC>();
            view.Values["Show"] = (Func<bool>)(() => true);
            var footer = new Stub<HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB>();
            footer.Values["InitializeView"] = (Func<JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP, HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB>)(v => footer.Object);
            var options = new PrintOptionsController(view.Object, footer.Object);
            var printDoc = container.Resolve<GARRARIX.GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH>(new Unity.Resolution.ParameterOverride("options", options));
            printDoc.Document = new Stub<GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>().Object;
            // One case holding one null test; the parent log and parent graph are bare stubs.
            var cases = new List<IList<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI>> { new List<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI> { null } };
            var log = new Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC>();
            log.Values["get_Cases"] = cases;
            log.Values["get_ParentLog"] = new Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH>().Object;
            log.Values["get_ParentLogGraph"] = new Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC>().Object;
            printDoc.MIDMDGNPLECPEBNIGKEJOACIGCDBOJNOKBNJ(log.Object);

            printDoc.PrintType = Fennoro.Apps.DisplayLog.PrintType.HptDissipationSingleCase;
            // With one test in the single case, the all-tests choice is hidden.
            Assert.True(options.Show(printDoc));
            Assert.Equal(false, view.Values["get_IncludeAllDissipationTestsVisible"]);

            // A second test in the single case offers the choice, and the user's answer reaches the log.
            cases[0].Add(null);
            // Show sets IncludeAllDissipationTests and answers OK; the answer reaches the log
            // through its PrintAllCases setter.
            view.Values["Show"] = (Func<bool>)(() => { view.Values["get_IncludeAllDissipationTests"] = true; return true; });
            Assert.True(options.Show(printDoc));
            Assert.Equal(true, view.Values["get_IncludeAllDissipationTestsVisible"]);
            Assert.Equal(true, log.Values["get_PrintAllCases"]);

            // The multi-case view needs several cases.
            printDoc.PrintType = Fennoro.Apps.DisplayLog.PrintType.HptDissipationMultiCase;
            // The multi-case type hides the choice when there is only one case.
            Assert.True(options.Show(printDoc));
            Assert.Equal(false, view.Values["get_IncludeAllDissipationTestsVisible"]);
        }

        // File > Print of the single-log view: the print document draws the log's stacked graphs
        // across the page inside the margins, down to the header block at the bottom margin.
        [Fact]
        public void SingleLogPageFillsTheMarginsWithTheGraphsAndTheHeader()
        {
            var program = typeof(GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN).Assembly.GetType("GARRARIX.Program");
            // The private static bootstrapper and appSettings fields of Program are filled by
            // reflection for this run. The finally block clears them so no later test sees them.
            var bootField = program.GetField("bootstrapper", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var settingsField = program.GetField("appSettings", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            string dat = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "print-" + Guid.NewGuid().ToString("N") + ".dat");
            // The using wraps the try, so the finally block runs before the bootstrapper is
            // disposed.
            using (var bootstrapper = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            try
            {
                var c = bootstrapper.Container;
                bootField.SetValue(null, bootstrapper);
                // Initialize runs before the app settings are resolved and stored into Program.
                c.Resolve<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GOGNFFKCFFJBFFBANGCBNMOOAIOPCNKIANMB>().Initialize();
                settingsField.SetValue(null, c.Resolve<Fennoro.Apps.DisplayLog.IDLAppSettings>());
                var hpt = c.Resolve<DRARENEX.FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL>().HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[Fennoro.Log.Data.LogType.Hpt];
                // The Hpt column count is read so that each of the three rows (1, 2, 3) gets a
                // tab-separated value in every column.
                int columns = hpt.EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP().NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count;
                System.IO.File.WriteAllLines(dat, new[] { 1, 2, 3 }.Select(d => string.Join("\t", Enumerable.Repeat(d.ToString(), columns))));
                // The file just written is loaded back as an Hpt log.
                var log = c.Resolve<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG>().CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(dat, Fennoro.Log.Data.LogType.Hpt);
                // A container-supplied factory turns the log into a log graph, which is attached
                // to a new StackedLineGraph before printing.
                var logGraph = c.Resolve<Func<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>>()(log);
                ((CALLETO.LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB)logGraph).AttachToGraph(new Fennoro.Components.Graphing.StackedLineGraph());
                var doc = c.Resolve<GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>();
                doc.SLDataSet = logGraph;
                var printDoc = c.Resolve<GARRARIX.GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH>();
                printDoc.Document = doc;
                printDoc.PrintType = Fennoro.Apps.DisplayLog.PrintType.SingleLog;
                // A job of one page drawn into an image (a real job needs a printer): A4 with 1" margins.
                var margins = new System.Drawing.Rectangle(100, 100, 627, 969);
                // Right and bottom margins: 827 - (100 + 627) and 1169 - (100 + 969) both give
                // 100.
                var page = new System.Drawing.Bitmap(827, 1169);
                using (var g = System.Drawing.Graphics.FromImage(page))
                {
                    g.Clear(System.Drawing.Color.White);
                    // OnBeginPrint, OnPrintPage and OnEndPrint are protected on PrintDocument, so
                    // they are invoked by reflection in the order a print job calls them.
                    Action<string, object> call = (name, args) => typeof(System.Drawing.Printing.PrintDocument)
                        .GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(printDoc, new[] { args });
                    var pageArgs = new System.Drawing.Printing.PrintPageEventArgs(g, margins, new System.Drawing.Rectangle(0, 0, 827, 1169), printDoc.DefaultPageSettings);
                    call("OnBeginPrint", new System.Drawing.Printing.PrintEventArgs());
                    call("OnPrintPage", pageArgs);
                    call("OnEndPrint", new System.Drawing.Printing.PrintEventArgs());
                    // HasMorePages is false, so the three-row log fits on one page.
                    Assert.False(pageArgs.HasMorePages);
                }
                // The drawn part of the page and, in colour, the graph lines in it.
                var ink = Enumerable.Range(0, page.Width).SelectMany(x => Enumerable.Range(0, page.Height).Select(y => new { x, y, c = page.GetPixel(x, y) }))
                    .Where(p => p.c.GetBrightness() < 0.9f).ToList();
                var lines = ink.Where(p => p.c.GetSaturation() > 0.5f).ToList();
                // Nothing is drawn outside the margins; the graphs span them from the top margin
                // and the header block ends at the bottom margin.
                var inside = System.Drawing.Rectangle.Inflate(margins, 2, 2);
                Assert.All(ink, p => Assert.True(inside.Contains(p.x, p.y)));
                // Lines must start within 627/8 = 78 px of the left margin and end within 627/20 =
                // 31 px of the right. They must begin within 969/20 = 48 px of the top, and the
                // lowest ink must lie between 48 px above the bottom margin and 2 px below it.
                Assert.InRange(lines.Min(p => p.x), margins.Left, margins.Left + margins.Width / 8);
                Assert.InRange(lines.Max(p => p.x), margins.Right - margins.Width / 20, margins.Right);
                Assert.InRange(lines.Min(p => p.y), margins.Top, margins.Top + margins.Height / 20);
                Assert.InRange(ink.Max(p => p.y), margins.Bottom - margins.Height / 20, margins.Bottom + 2);
            }
            finally
            {
                // The statics are cleared and the data file deleted even when an assertion fails.
                settingsField.SetValue(null, null);
                bootField.SetValue(null, null);
                System.IO.File.Delete(dat);
            }
        }
    }
}
