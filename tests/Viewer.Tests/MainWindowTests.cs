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
            var entered = new ProjectInfo { Company = "  Acme ", ProjectId = "   ", Operator = null, Client = "C" };
            var stored = HJEDKOHAHOPLJGBDIMLNILGOJNHNHNMPHFNP.KGLAEPGMOINMMCFHLGPAIJNDNENHHFMHLJKF(entered);
            Assert.Equal(new[] { "Acme", null, null, "C" }, new[] { stored.Company, stored.ProjectId, stored.Operator, stored.Client });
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
                panel.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF(new System.Collections.Generic.List<string> { @"C:\LOGS\A.MIP", @"C:\logs\b.hpt" });
                ListBox list = panel.Controls.OfType<ListBox>().Single();
                Assert.Equal(new object[] { "a.mip", "b.hpt" }, list.Items.Cast<object>().ToArray());

                panel.NBHHELDOHPALLLBILDLKMIBCGIICIJGOELNE(@"c:\logs\B.hpt");
                list.ContextMenuStrip.Items[1].PerformClick();
                Assert.Equal(@"C:\logs\b.hpt", overlay);

                // With nothing selected (no single log shown), no request goes out.
                panel.NBHHELDOHPALLLBILDLKMIBCGIICIJGOELNE(null);
                list.ContextMenuStrip.Items[2].PerformClick();
                Assert.Null(cross);
            }
        }
    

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
            Assert.Equal(new[] { "preLog", "postLog", "stackedLineGraph" }, names);

            document.Dispose();
            Assert.Throws<ObjectDisposedException>(() => document.PreLog = null);
            Assert.Throws<ObjectDisposedException>(() => document.GetObjectData(info, new StreamingContext()));
        }
    

        [Fact]
        public void ImageExportDialogGivesThePageInTheChosenUnitAndKeepsTheRangeInsideTheGraphs()
        {
            using (var dialog = new ALDPFBPLNJMKDKHPJBHBJICCPDCJPBDOBGAK())
            {
                dialog.HDOFIIKCLNOKCJBNNBEDOEGLEEKFKPLNEIDB(new[] { "MIP", "HPT", "EC" });
                dialog.DBHHLNCFMHGNKFDBGKMOBFEJBAPGADCJDNHC(5);
                dialog.GJDEFEACPIBCGNEEIOILKAGKGLMNDADKCFAP(2);
                dialog.PFEKCCMPJNNDGMJMOJNELIDFFADHLEABFNLJ(2);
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
                Assert.Throws<ArgumentOutOfRangeException>(() => dialog.PFEKCCMPJNNDGMJMOJNELIDFFADHLEABFNLJ(4));
                dialog.ANEJBOJFOHDNMEHJMDLFKOEGNGHCONADJHDK(Fennoro.Apps.DisplayLog.DpiType.Print);
                Assert.Equal(300f, dialog.GGLFLHFOIPCLLOBGEGFKHOGDBLFABAODMKHK());
            }
        }
    }
}
