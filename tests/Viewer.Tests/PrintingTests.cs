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
        private static IUnityContainer Container()
        {
            var container = new UnityContainer();
            KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.UnityConfiguration.Configure(container);
            IXDAREN.UnityConfiguration.Configure(container);
            FKLPDCJMHCAEDAACFKFNMPIKANNFBLIOKPAM.UnityRegistrations.Configure(container);
            NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.UnityConfiguration.Configure(container);
            return container;
        }

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        [Fact]
        public void PrintOptionsDialogKeepsItsValuesAndControlsInStep()
        {
            var view = Container().Resolve<JJANKOPAKCGIDJAOHCHJPGPFKMLLBMENGIBC>();
            var form = (Form)view;
            var upDown = All(form).OfType<NumericUpDown>().Single();
            var infBox = All(form).OfType<CheckBox>().First(c => !(c.Parent is Fennoro.Apps.DisplayLog.UI.ResponsePrintSettings));

            view.MaxGraphsPerPage = 6;
            view.GraphsPerPage = 4;
            Assert.Equal(6m, upDown.Maximum);
            Assert.Equal(4m, upDown.Value);
            // The user's choice in the dialog reaches the value the print run reads.
            upDown.Value = 2m;
            Assert.Equal(2, view.GraphsPerPage);

            view.IncludeInfFiles = true;
            Assert.True(infBox.Checked);
            infBox.Checked = false;
            Assert.False(view.IncludeInfFiles);
            Assert.NotNull(view.FooterOptions);
            form.Dispose();
        }

        [Fact]
        public void FooterShowsTheInfoFileOrTheDocumentAndWritesOnlyTypedTextBack()
        {
            var container = Container();
            var doc = new Stub<GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>();
            doc.Values["get_Company"] = "DocCo";
            var settings = new Stub<Fennoro.Apps.DisplayLog.IDLAppSettings>();
            var controller = new FooterController(doc.Object, settings.Object,
                container.Resolve<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA>(),
                new Stub<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO>().Object);
            var view = container.Resolve<JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP>();
            controller.InitializeView(view);

            controller.OGCONPKAMKNKJHDCPIHEBPGKIJMCGJJPBHFC(new GARRARIX.ProjectInfo { Company = "NfoCo" });
            Assert.Equal(Fennoro.Apps.DisplayLog.UI.FooterDataSource.NfoFile, view.Source);
            Assert.Equal("NfoCo", view.Company);
            Assert.False(view.TextEntryAllowed);
            // An info-file footer is printed but never written into the document.
            Assert.Equal("NfoCo", controller.FIDKLNDGCDHADJEHDJAOGHCODJNGJCBNKCIH(true).Company);
            Assert.Equal("DocCo", doc.Values["get_Company"]);

            view.Source = Fennoro.Apps.DisplayLog.UI.FooterDataSource.Manual;
            Assert.Equal("DocCo", view.Company);
            view.Company = "Typed";
            Assert.Equal("Typed", controller.FIDKLNDGCDHADJEHDJAOGHCODJNGJCBNKCIH(true).Company);
            Assert.Equal("Typed", doc.Values["get_Company"]);

            // Without an info file the choice is hidden and the footer is the document's.
            controller.OGCONPKAMKNKJHDCPIHEBPGKIJMCGJJPBHFC(null);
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
            var page = new GARRARIX.GJJHPEGAANMBJMAALPCMPKMNCOMJLJHGBHLJ(doc.Object, () => container.Resolve<JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP>(),
                () => new FooterController(doc.Object, settings.Object, factory, files), settings.Object, factory, files);
            using (var panel = new Panel())
            {
                page.AttachToContainer(panel, 8, 0);
                var view = (JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP)panel.Controls[0];
                Assert.Equal(new System.Drawing.Point(8, 8), ((Control)view).Location);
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
            CHCHOGADDICLAKIGMOIEAAGEIBCMOEJNIOLG.KOAMKJCLECNLEJLIHPJFGIGBOADELOAOKPOM.Configure(container);
            var view = new Stub<JJANKOPAKCGIDJAOHCHJPGPFKMLLBMENGIBC>();
            bool confirm = false;
            view.Values["Show"] = (Func<bool>)(() => confirm);
            var footer = new Stub<HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB>();
            footer.Values["InitializeView"] = (Func<JELFGOEBFFLIIMLNKONDFODGHALHNHMOPKLP, HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB>)(v => footer.Object);
            var options = new PrintOptionsController(view.Object, footer.Object);
            var printDoc = container.Resolve<GARRARIX.GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH>(new Unity.Resolution.ParameterOverride("options", options));
            var cross = new Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DLCDHKEPMGBINHDCHPEBBLIAHDKGIGCCDCII>();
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
            Assert.Equal(9, printDoc.ALAJPDIKOPGPCLGHCALONOCBOLEHHFFGLDMA());

            confirm = true;
            view.Values["get_GraphsPerPage"] = 3;
            view.Values["Show"] = (Func<bool>)(() => { view.Values["get_GraphsPerPage"] = 3; return confirm; });
            Assert.True(options.Show(printDoc));
            Assert.Equal(3, printDoc.ALAJPDIKOPGPCLGHCALONOCBOLEHHFFGLDMA());

            // A single log offers no graphs-per-page choice, so the stored value stays.
            printDoc.PrintType = Fennoro.Apps.DisplayLog.PrintType.MultiLog;
            var overlay = new Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM>();
            overlay.Values["get_Logs"] = container.Resolve<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNFJBMIOLOALGCJIECICMLHMKJGEALBELLDL<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>>();
            doc.Values["get_Overlay"] = overlay.Object;
            Assert.True(options.Show(printDoc));
            Assert.Equal(false, view.Values["get_GraphsPerPageVisible"]);
            Assert.Equal(3, printDoc.ALAJPDIKOPGPCLGHCALONOCBOLEHHFFGLDMA());
        }

        [Fact]
        public void TextPagesWrapAfterTheLastWholeWordAndBreakOverlongWords()
        {
            var fitLine = typeof(GARRARIX.GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH).GetMethod("FitLine", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            using (var bmp = new System.Drawing.Bitmap(10, 10))
            using (var g = System.Drawing.Graphics.FromImage(bmp))
            {
                var font = System.Drawing.SystemFonts.DefaultFont;
                float width = g.MeasureString("aaa bbb", font).Width + 1f;
                var args = new object[] { "aaa bbb ccc", 0, g, font, width, null };
                Assert.Equal(8, fitLine.Invoke(null, args));
                Assert.Equal("aaa bbb ", args[5]);
                // The rest of the line starts where the last call stopped and fits whole.
                args = new object[] { "aaa bbb ccc", 8, g, font, width, null };
                Assert.Equal(3, fitLine.Invoke(null, args));
                // A single word wider than the page is cut to what fits.
                args = new object[] { "abcdefghijklmnopqrstuvwxyz", 0, g, font, width, null };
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
            var cases = new List<IList<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI>> { new List<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI> { null } };
            var log = new Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC>();
            log.Values["get_Cases"] = cases;
            log.Values["get_ParentLog"] = new Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH>().Object;
            log.Values["get_ParentLogGraph"] = new Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC>().Object;
            printDoc.MIDMDGNPLECPEBNIGKEJOACIGCDBOJNOKBNJ(log.Object);

            printDoc.PrintType = Fennoro.Apps.DisplayLog.PrintType.HptDissipationSingleCase;
            Assert.True(options.Show(printDoc));
            Assert.Equal(false, view.Values["get_IncludeAllDissipationTestsVisible"]);

            // A second test in the single case offers the choice, and the user's answer reaches the log.
            cases[0].Add(null);
            view.Values["Show"] = (Func<bool>)(() => { view.Values["get_IncludeAllDissipationTests"] = true; return true; });
            Assert.True(options.Show(printDoc));
            Assert.Equal(true, view.Values["get_IncludeAllDissipationTestsVisible"]);
            Assert.Equal(true, log.Values["get_PrintAllCases"]);

            // The multi-case view needs several cases.
            printDoc.PrintType = Fennoro.Apps.DisplayLog.PrintType.HptDissipationMultiCase;
            Assert.True(options.Show(printDoc));
            Assert.Equal(false, view.Values["get_IncludeAllDissipationTestsVisible"]);
        }
    }
}
