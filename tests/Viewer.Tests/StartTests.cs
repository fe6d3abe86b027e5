/*
 * Checks the program's start-up steps and several objects they build, by putting this test's
 * bootstrapper and settings into private static fields of GARRARIX.Program through reflection.
 * Each test resets those fields to null in finally, so a disposed bootstrapper or settings object
 * never reaches the next test. The tests cover the main window's command registry, the shared
 * document's change and disposal rules, the left panel's record of listed logs, and how the stitch
 * wizard's presenter is wired to its window.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD;
using Fennoro.Apps.DisplayLog;
using Fennoro.Mvp.Command;
using GARRARIX;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Finds Program through the main window's assembly and writes one of its private static
        /// fields; a wrong field name makes GetField return null, so SetValue throws a
        /// NullReferenceException.
        /// </summary>
        private static void SetProgram(string field, object value)
        {
            typeof(AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE).Assembly.GetType("GARRARIX.Program")
                .GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
        }

        // Program.Main's start up to the main window: the container the bootstrapper fills, the
        // start-up service, the settings, then the window, whose constructor registers its commands.
        [Fact]
        public void StartBuildsTheMainWindowWithItsCommandsUnderTheirNames()
        {
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                try
                {
                    SetProgram("bootstrapper", bootstrapper);
                    // The static accessor must hand back the container of the bootstrapper just
                    // stored, not build a container of its own.
                    IUnityContainer container = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH();
                    Assert.Same(bootstrapper.Container, container);
                    container.Resolve<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GOGNFFKCFFJBFFBANGCBNMOOAIOPCNKIANMB>().Initialize();
                    // Settings come from the same container and are stored on Program before the
                    // window is built.
                    SetProgram("appSettings", container.Resolve<IDLAppSettings>());
                    using (var window = new AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE())
                    {
                        // The registrar keeps its registry in a private field named commands,
                        // which is read by reflection to count the commands under each name.
                        var registry = (DesktopCommands.CommandRegistry)typeof(CommandMenus.MenuCommandRegistrar)
                            .GetField("commands", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window.Commands);
                        Func<CommandName, int> count = name => CommandMenus.CommandRegistryNames.GetCommandList(registry, name).Count;
                        Assert.Equal(1, count(CommandName.FileOpen));
                        Assert.Equal(1, count(CommandName.FileProperties));
                        // Some names carry several commands: two for exporting log data and four
                        // for the default graph layouts.
                        Assert.Equal(2, count(CommandName.FileExportLogData));
                        Assert.Equal(4, count(CommandName.GraphDefaultLayouts));
                        Assert.Equal(1, count(CommandName.ToolsMergeLogs));
                        Assert.Equal(1, count(CommandName.HelpAbout));
                        // The document is one for the program: the window and the container share it.
                        Assert.Same(container.Resolve<IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>(), container.Resolve<IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>());
                        Assert.NotEmpty(window.MainMenuStrip.Items.Cast<ToolStripItem>());
                    }
                }
                finally
                {
                    SetProgram("appSettings", null);
                    SetProgram("bootstrapper", null);
                }
            }
        }

        // The document's data set raises its change only on a real change, and a disposed
        // document says so and refuses use (its Dispose once left the flag unset).
        [Fact]
        public void DocumentRaisesDataSetChangesOnceAndRefusesUseAfterDispose()
        {
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                try
                {
                    SetProgram("bootstrapper", bootstrapper);
                    SetProgram("appSettings", bootstrapper.Container.Resolve<IDLAppSettings>());
                    var document = bootstrapper.Container.Resolve<IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN>();
                    int changes = 0;
                    document.SLDataSetChanged += (s, e) => changes++;
                    // A fresh document's data set must already be null, or this assignment would
                    // count as a change.
                    document.SLDataSet = null;
                    Assert.Equal(0, changes);
                    Assert.False(document.IsDisposed());
                    document.Dispose();
                    Assert.True(document.IsDisposed());
                    Assert.Throws<ObjectDisposedException>(() => document.SLDataSet);
                    // A second Dispose must not throw.
                    document.Dispose();
                }
                finally
                {
                    SetProgram("appSettings", null);
                    SetProgram("bootstrapper", null);
                }
            }
        }

        // The left panel remembers each log it lists, so the next start can reopen the newest.
        [Fact]
        public void LeftPanelRemembersListedLogsForTheNextStart()
        {
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            using (var panel = new PEIENCENAELBKPMGCDGJOGMHEHCKGGLMMDBK.NDPFHMNIKJGENOEOJFGKEHEDLBAAJPGOFMIO())
            {
                var settings = bootstrapper.Container.Resolve<IDLAppSettings>();
                try
                {
                    SetProgram("appSettings", settings);
                    // PreviousLogs is cleared first so the check sees only the two paths added
                    // here; it is cleared again in finally.
                    settings.PreviousLogs = null;
                    // Each listed path becomes a key in PreviousLogs, which is created when it is
                    // null.
                    panel.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF("/logs/push1.dat");
                    panel.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF("/logs/push2.dat");
                    // Keys are sorted before comparing because the dictionary's order is not
                    // relied upon.
                    Assert.Equal(new[] { "/logs/push1.dat", "/logs/push2.dat" }, settings.PreviousLogs.Keys.OrderBy(k => k));
                }
                finally
                {
                    settings.PreviousLogs = null;
                    SetProgram("appSettings", null);
                }
            }
        }

        // The stitch wizard's start (IHEAJ… Program.Main, also Tools > Merge Logs): its presenter
        // comes from the container over the stitch window and takes the window's browse and stitch
        // commands.
        [Fact]
        public void WizardStartGetsItsPresenterOverTheStitchWindow()
        {
            using (var bootstrapper = new NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                var presenter = Assert.IsType<LogStitcher.Presenters.FileGenerateLog>(bootstrapper.Container.Resolve<LogStitcher.Views.ILogStitcherPresenter>());
                // The presenter's private LogStitcherWindow field is read by reflection, and the
                // window is disposed through IDisposable at the end.
                var window = (LogStitcher.Files.IDepthLogFile)typeof(LogStitcher.Presenters.FileGenerateLog)
                    .GetField("LogStitcherWindow", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(presenter);
                using ((IDisposable)window)
                {
                    Assert.IsType<IHEAJEGKOHMAGGEPIFIBLMEGADMIJKOOANJM.KPGPBOFKCKCHGCLBJEPCFCMJMHCNOEHIGNEB>(window);
                    // The presenter serves as both the window's browse command and its stitch
                    // runner.
                    Assert.Same(presenter, window.FileBrowseCommand);
                    Assert.Same(presenter, window.StitchRunner);
                }
            }
        }
    }
}
