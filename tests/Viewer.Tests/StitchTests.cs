/*
 * Tests for stitching two logs and starting the merge wizard. Each test writes tab-separated logs
 * into its own temporary directory, which Dispose deletes. The stitch test resolves the stitch
 * window from a container and checks the joined output file. The form test feeds a log through the
 * window interface and reads a private graph field to check the marker and the axis title. The two
 * program-start tests run an entry point under an Application.Idle handler that answers or closes
 * every open form. They reach the private static "bootstrapper" field and "OnThreadException" by
 * reflection and reset both in finally blocks, so later tests in the process find no leftover
 * container or thread-exception handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IHEAJEGKOHMAGGEPIFIBLMEGADMIJKOOANJM;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;
using LogStitcher.Files;
using DRARENEX;
using Fennoro.Log.Data;
using LogStitcher.Presenters;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    public class StitchTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so every test gets a fresh, randomly named
        /// directory and parallel tests never share files.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;

        /// <summary>
        /// The delete is recursive, so it also removes the stitched output and any other file a
        /// test writes.
        /// </summary>
        public void Dispose() => Directory.Delete(dir, true);

        /// <summary>
        /// Each column's index is its position in the constructor arguments. For example, (Depth,
        /// EC) maps Depth to 0 and EC to 1. A repeated column type would make ToDictionary throw.
        /// LogType is EC and General is null whatever columns are given.
        /// </summary>
        private class Layout : GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI
        {
            private readonly IList<ColumnType> columns;
            public Layout(params ColumnType[] columns) { this.columns = columns; }
            public LogType LogType => LogType.EC;
            public IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP General => null;
            public int LFHKNGNBKOCPCDNAECDJIMCLKGMPFKAEPIJM() => columns.Count;
            public IDictionary<ColumnType, int> AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA() => Enumerable.Range(0, columns.Count).ToDictionary(i => columns[i]);
            public IList<ColumnType> NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP() => columns;
            public IList<ColumnType> CCIKNEMGCNHDPDCGDCELAMFHAMFKINKBFFPD() => columns;
        }

        /// <summary>
        /// Builds a log in memory and writes the same rows as a text file: the header, a column
        /// title line, one tab-joined line per row, then "End of data". The title line is
        /// "Depth\tEC" even when the layout has other columns.
        /// </summary>
        private class TextLog : KPAIEDOKOEOHNBNNCJMCPGPLPPLADECJJHDB
        {
            public TextLog(string path, string header, params float[][] rows) : this(new Layout(ColumnType.Depth, ColumnType.EC), path, header, rows) { }

            public TextLog(Layout layout, string path, string header, params float[][] rows) : base(new LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK().DOCNGFIPIMLEDDJHDCCBGAMNLOLNHBIONOAM)
            {
                FHMEDPFNLPIJFOEMLDMKGKFDPEPBNJOGPFMB(layout);
                FilePath = path;
                var text = new List<string> { header, "Depth\tEC" };
                foreach (var r in rows)
                {
                    // string.Join formats each float with the current culture, so the expected
                    // "0.5" lines assume '.' as the decimal separator.
                    LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK.GEODEEOBCDHPAMKNBPHBBNFNHFDCGKOCBJPD(r);
                    text.Add(string.Join("\t", r));
                }
                text.Add("End of data");
                File.WriteAllLines(path, text);
            }
        }

        [Fact]
        public void LogsAreJoinedAtTheMarkerDepthInTheFirstLogsLayout()
        {
            // Both logs have depths 0, 0.5, 1 and 1.5. Log B's EC values are ten times log A's, so
            // each output line shows which log it came from.
            var log1 = new TextLog(Path.Combine(dir, "a.log"), "Log A", new[] { 0f, 1f }, new[] { 0.5f, 2f }, new[] { 1f, 3f }, new[] { 1.5f, 4f });
            var log2 = new TextLog(Path.Combine(dir, "b.log"), "Log B", new[] { 0f, 10f }, new[] { 0.5f, 20f }, new[] { 1f, 30f }, new[] { 1.5f, 40f });
            string output = Path.Combine(dir, "out.log");

            var container = new UnityContainer();
            LogStitcher.Composition.UnityConfiguration.Configure(container);

            // The marker is 0.5. The expected file keeps log A's header and its rows up to and
            // including 0.5 ("0\t1", "0.5\t2"). It then takes log B's rows below the marker
            // ("1\t30", "1.5\t40").
            bool stitched = container.Resolve<FeetLogStitcherWindow>().Stitch(log1, log2, log1.FilePath, log2.FilePath, output, 0.5f);

            Assert.True(stitched);
            // The row at the marker depth comes from log 1 only.
            Assert.Equal(new[] { "Log A", "Depth\tEC", "0\t1", "0.5\t2", "1\t30", "1.5\t40", "End of data" }, File.ReadAllLines(output));
        }

        [Fact]
        public void WindowMovesTheMarkerToLog1sPeakAndTakesAClearedLog()
        {
            // The WindlassLoad values are 1, 9 and 3, so the peak is at depth 0.5.
            var log = new TextLog(new Layout(ColumnType.Depth, ColumnType.WindlassLoad), Path.Combine(dir, "w.log"), "Log W", new[] { 0f, 1f }, new[] { 0.5f, 9f }, new[] { 1f, 3f });
            using (var form = new KPGPBOFKCKCHGCLBJEPCFCMJMHCNOEHIGNEB(new MFKDABLLFMFCKIBGHDAAEBBNOLMLGEKALAPC(new BindingExpressionBuilder()), new DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP(vt => null)))
            {
                ILogFileBase window = form;
                // The log is assigned through ILogFileBase. Depth then reads 0.5, the depth of the
                // peak of 9.
                window.Log1Data = log;
                Assert.Equal(0.5f, form.Depth);
                // The axis names the quantity picked in the selector (Windlass first).
                var overlay = (Fennoro.Components.Graphing.SingleLineGraph)typeof(KPGPBOFKCKCHGCLBJEPCFCMJMHCNOEHIGNEB).GetField("overlayGraph", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal(nameof(ColumnType.WindlassLoad), overlay.YAxis.Text);

                // A failed load clears the log; the window keeps working.
                window.Log1Data = null;
                // Log 1 is cleared first, then log 2 is set. Depth still reads 0.5 and nothing
                // throws.
                window.Log2Data = log;
                Assert.Equal(0.5f, form.Depth);
            }
        }

        // The wizard started on its own (its Program.Main, no viewer start before it): opening a log
        // asks its type in the viewer's log-type picker, which reads the container the wizard made.
        [Fact]
        public void WizardStartedOnItsOwnOpensALogOfThePickedType()
        {
            string path = Path.Combine(dir, "ec.dat");
            // There are three columns. Depth and EC come first, so EC sits at index 1, which is
            // what the last assert reads.
            File.WriteAllLines(path, new[] { "Depth\tEC\tRop", "0.00\t10.0\t1.0", "0.25\t11.0\t1.0" });
            KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log = null;
            bool opened = false;
            // Answers the modal windows as a user would: the picker with its first type (EC), the
            // wizard with the log, any error box by closing it.
            EventHandler idle = (s, e) =>
            {
                // The list is copied first, because closing a form changes Application.OpenForms
                // while it is being enumerated.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Setting DialogResult on a modal dialog closes it with OK.
                    if (form is GARRARIX.EJJGEGGDKLBAKOCPHHCOEFKNJPGKFBOHEEBG)
                        form.DialogResult = DialogResult.OK;
                    else if (form is KPGPBOFKCKCHGCLBJEPCFCMJMHCNOEHIGNEB wizard)
                    {
                        // Idle fires many times, and the wizard can still be listed after Close.
                        // The flag makes sure the log is opened only once.
                        if (opened) continue;
                        opened = true;
                        // The cast assumes the command's concrete type is FileGenerateLog. Any
                        // other type throws InvalidCastException here.
                        log = ((FileGenerateLog)wizard.FileBrowseCommand).TryOpenLog(path);
                        wizard.Close();
                    }
                    else
                        form.Close();
                }
            };
            Type program = typeof(GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN).Assembly.GetType("GARRARIX.Program");
            FieldInfo bootstrapper = program.GetField("bootstrapper", BindingFlags.NonPublic | BindingFlags.Static);
            // Main blocks in its message loop, so the handler must be in place before the call or
            // no form would ever be answered.
            Application.Idle += idle;
            try
            {
                Program.Main();
            }
            finally
            {
                Application.Idle -= idle;
                // A delegate made again for the same static method is equal to the one Main
                // subscribed, so this removes it.
                Application.ThreadException -= (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler), program.GetMethod("OnThreadException", BindingFlags.NonPublic | BindingFlags.Static));
                ((IDisposable)bootstrapper.GetValue(null))?.Dispose();
                // The field is cleared after disposal, so the next program start builds its own
                // container.
                bootstrapper.SetValue(null, null);
            }
            // With ?. a null log fails this assert instead of throwing a NullReferenceException.
            Assert.Equal(path, log?.FilePath);
            Assert.Equal(new[] { 10f, 11f }, log.DataTable.Select(r => r[1]));
        }

        // Tools > Merge Logs runs the same start inside the viewer: the viewer's bootstrapper stays where its parts read it.
        [Fact]
        public void MergeLogsFromTheViewerLeavesTheViewersBootstrapperInPlace()
        {
            Type program = typeof(GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN).Assembly.GetType("GARRARIX.Program");
            FieldInfo bootstrapper = program.GetField("bootstrapper", BindingFlags.NonPublic | BindingFlags.Static);
            // Every form the merge command opens is closed on the next idle, which lets the call
            // return.
            EventHandler idle = (s, e) => { foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close(); };
            using (var viewers = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            try
            {
                // The field is filled before the call, as if the viewer were already running.
                bootstrapper.SetValue(null, viewers);
                Application.Idle += idle;
                // The assert checks that the merge start keeps this same instance rather than
                // replacing it.
                JNOKIBHJAPLHBLNMPEFHOOGBBNBDEPDKALGI.EOGPGFJLJNOAAPLFDOGLANNEDLKHAHAINBCD();
                Assert.Same(viewers, bootstrapper.GetValue(null));
            }
            finally
            {
                Application.Idle -= idle;
                Application.ThreadException -= (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler), program.GetMethod("OnThreadException", BindingFlags.NonPublic | BindingFlags.Static));
                // The field is only cleared here. The using block then disposes the bootstrapper
                // after finally runs.
                bootstrapper.SetValue(null, null);
            }
        }
    }
}
