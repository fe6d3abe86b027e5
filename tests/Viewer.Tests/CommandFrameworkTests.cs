/*
 * Exercises the command framework through small test classes: a command whose caption and enabled
 * state the test sets, a presenter that owns one fixed-size view, a registry that records
 * registrations in a list, and a factory that returns one fixed object for every generic request.
 * Each test builds its objects fresh, drives them through their public calls, and checks the
 * effects on Windows Forms menu items, buttons and presenter views. The last two tests resolve the
 * same kinds of objects through the program's container configuration, so they check how the
 * container is wired as well as how the objects behave.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using Fennoro.Mvp.Command;
using IXDAREN;
using Xunit;

// Windows Forms under Mono runs one message queue for the process: tests that create controls or
// pump messages must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Viewer.Tests
{
    /// <summary>
    /// The tests share no fields. Each one builds its own manager, registry, selector or container,
    /// so the tests run in any order, one at a time under the assembly-wide setting.
    /// </summary>
    public class CommandFrameworkTests
    {
        /// <summary>
        /// Runs counts Execute calls and Text sets the caption, so a test can see both what a bound
        /// item shows and how often a key or click reached the command.
        /// </summary>
        public class TestCommand : HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
        {
            /// <summary>
            /// Starts true, so a new command can run as soon as it is bound.
            /// </summary>
            private bool canExecute = true;
            public int Runs;
            public string Text = "Cmd";
            public override string Caption { get { return Text; } }
            public override void Execute() { Runs++; }
            public override bool CanExecute { get { return canExecute; } }
            /// <summary>
            /// The value is stored before the change is raised, so listeners read the new state.
            /// Without the notification, bound items and buttons would keep their old Enabled.
            /// </summary>
            public void SetCanExecute(bool value) { canExecute = value; OnCanExecuteChanged(); }
        }

        public class TestView : PJDKPLLKNMHGBFDLPODMPMMNGCEALEGEIIDE
        {
            public override Size DesiredMinSize { get { return new Size(10, 10); } }
        }

        /// <summary>
        /// The presenter owns one TestView for its whole life. ContentVisible is constant, so the
        /// event accessors keep no handlers because nothing would ever be raised.
        /// </summary>
        public class TestPresenter : PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM
        {
            private readonly TestView view = new TestView();
            public TestPresenter(string name) { Name = name; }
            public AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD View { get { return view; } }
            public string Name { get; private set; }
            public bool ContentVisible { get { return true; } }
            public event EventHandler ContentVisibleChanged { add { } remove { } }
        }

        /// <summary>
        /// Register appends (name, command, key) in call order, so a test can check the sequence of
        /// keys handed out. Replace does nothing. Each Unregister removes every entry matching by
        /// command reference or by name.
        /// </summary>
        private class Registry : IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG
        {
            public readonly List<Tuple<CommandName, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO, Keys>> Registered = new List<Tuple<CommandName, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO, Keys>>();
            public void Register(CommandName name, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command, Keys key) { Registered.Add(Tuple.Create(name, command, key)); }
            public void Replace(CommandName name, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command) { }
            public void Unregister(JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command) { Registered.RemoveAll(r => r.Item2 == command); }
            public void Unregister(CommandName name) { Registered.RemoveAll(r => r.Item1 == name); }
        }

        /// <summary>
        /// Every generic request returns a new
        /// KDCAPPHKLOPJJIFCMFMJCPPAOCFPBNPKKAHM&lt;TestPresenter&gt; cast through object, so asking
        /// for an incompatible reference type throws InvalidCastException. The action overload
        /// returns null.
        /// </summary>
        private class Factory : HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA
        {
            public T LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<T>() where T : class { return (T)(object)new KDCAPPHKLOPJJIFCMFMJCPPAOCFPBNPKKAHM<TestPresenter>(); }
            public EAEBBCLEBGFEDNOGKAAAFKCLGHNJMKFKLOGI MMIFLAFGGCCBHKMDOOCINPKCKFEKGEHPKNIG() { return new KGIKIGCFCJNABKBHCCALNMEILPDJNPJKNHJG(); }
            public ILCPPPCNOLFCPDGKGGIADIOAJIPMPOOGIFNJ CKGLBGNLIJBCDJMMPMMPPEMABOIMMMJOGPAO(Action actionParameter) { return null; }
        }

        /// <summary>
        /// Each call builds a fresh selector over a new, empty observable collection of views, so
        /// no test sees another test's presenters.
        /// </summary>
        private static KINHCDBAEPCCHBGJNMPIPBFFOMFINIFHOEKF<TestPresenter> NewSelector()
        {
            return new KINHCDBAEPCCHBGJNMPIPBFFOMFINIFHOEKF<TestPresenter>(new KPIFJLJLPGHDMIAOLGDFJHEAAPKFDNMICKMG(new ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.ObservableItemCollection<AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD>()));
        }

        [Fact]
        public void ShortcutRunsBoundCommandOnlyWhileItCanExecuteAndBelongsToOneCommand()
        {
            var manager = new ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA();
            var open = new TestCommand { Text = "&Open" };
            var item = new ToolStripMenuItem();
            // Binding copies the command's caption onto the item. The shortcut set afterwards also
            // lands on the bound item, as the next two asserts show.
            manager.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(item, open);
            manager.SetShortcut(open, Keys.Control | Keys.O);
            Assert.Equal(Keys.Control | Keys.O, item.ShortcutKeys);
            Assert.Equal("&Open", item.Text);
            // Ctrl+O already belongs to open, so giving it to a second command is refused.
            Assert.Throws<InvalidOperationException>(() => manager.SetShortcut(new TestCommand(), Keys.Control | Keys.O));

            var msg = new Message();
            // The message is only passed through. The key combination alone picks the command,
            // which runs once here.
            Assert.True(manager.ProcessCmdKey(ref msg, Keys.Control | Keys.O));
            // Disabling the command disables its item and stops the key, so Runs stays at 1 from
            // the press above.
            open.SetCanExecute(false);
            Assert.False(item.Enabled);
            Assert.False(manager.ProcessCmdKey(ref msg, Keys.Control | Keys.O));
            Assert.Equal(1, open.Runs);

            // Binding the item again to its own command keeps the command's shortcut.
            manager.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(item, open);
            Assert.Equal(Keys.Control | Keys.O, manager.GetShortcut(open));

            // Unbinding the last item unbinds the command, which drops its shortcut too.
            open.SetCanExecute(true);
            // The command is re-enabled first so that the false result below comes from the
            // unbinding and not from CanExecute.
            manager.IGHENCDCDHGCFKIGMOIGPKNJMAAEFPFDIDMA(item);
            Assert.Equal(Keys.None, manager.GetShortcut(open));
            Assert.False(manager.ProcessCmdKey(ref msg, Keys.Control | Keys.O));

            // An item left tagged by unbinding its command, bound elsewhere, leaves the command's
            // one bound item and shortcut alone.
            var stale = new ToolStripMenuItem();
            // stale is bound to open, then Unbind(open) drops that binding while stale keeps its
            // old tag. After that, item is bound again and given Ctrl+O.
            manager.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(stale, open);
            manager.Unbind(open);
            manager.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(item, open);
            manager.SetShortcut(open, Keys.Control | Keys.O);
            // Rebinding stale to another command must not unbind open as stale's former command.
            // So open keeps Ctrl+O, and the click raises Runs from 1 to 2.
            manager.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(stale, new TestCommand());
            Assert.Equal(Keys.Control | Keys.O, manager.GetShortcut(open));
            item.PerformClick();
            Assert.Equal(2, open.Runs);
        }

        [Fact]
        public void RegistryKeepsEachCommandUnderOneName()
        {
            var registry = new DesktopCommands.CommandRegistry();
            var cmd = new TestCommand();
            registry.AddCommand(CommandName.FileOpen, cmd);
            // Adding the same command twice under the same name keeps one entry.
            registry.AddCommand(CommandName.FileOpen, cmd);
            Assert.Single(registry.GetCommands(CommandName.FileOpen));
            // A command that is already held under FileOpen is refused under any other name.
            Assert.Throws<InvalidOperationException>(() => registry.AddCommand(CommandName.FileSave, cmd));
            // Removing the command under a name it is not held by leaves its name as FileOpen.
            registry.Remove(CommandName.FileSave, cmd);
            Assert.Equal(CommandName.FileOpen, registry.GetCommandName(cmd));
            // Removing by name drops every command under that name, so the reverse lookup falls
            // back to None.
            registry.Remove(CommandName.FileOpen);
            Assert.Equal(CommandName.None, registry.GetCommandName(cmd));
            // None is not a name anything can be added under.
            Assert.Throws<System.ComponentModel.InvalidEnumArgumentException>(() => registry.AddCommand(CommandName.None, cmd));
        }

        [Fact]
        public void PresenterSelectorActivatesFirstPresenterAndFallsBackWhenActiveIsRemoved()
        {
            var selector = NewSelector();
            var a = new TestPresenter("A");
            var b = new TestPresenter("B");
            selector.Presenters.Add(a);
            selector.Presenters.Add(b);
            // Adding to an empty selector makes the first presenter active and shows its view.
            Assert.Same(a, selector.ActivePresenter);
            Assert.True(((Control)a.View).Visible);
            // Switching the active presenter hides the view of the previous one.
            selector.ActivePresenter = b;
            Assert.False(((Control)a.View).Visible);
            // Only a presenter already in the collection can become active.
            Assert.Throws<InvalidOperationException>(() => selector.ActivePresenter = new TestPresenter("C"));
            // Removing the active presenter falls back to a, the only one left.
            selector.Presenters.Remove(b);
            Assert.Same(a, selector.ActivePresenter);
        }

        [Fact]
        public void ViewSelectCommandsTakeF9ToF12ThenNoKeyAndSelectTheirPresenter()
        {
            var selector = NewSelector();
            var registry = new Registry();
            var viewCommands = new OKJJEEHBFCDIAIFMBDKNDDPDNDPJBAEJJBBJ<TestPresenter>(new Factory());
            var presenters = Enumerable.Range(0, 5).Select(i => new TestPresenter("P" + i)).ToList();
            selector.Presenters.Add(presenters[0]);
            // The commands are hooked up after P0 is added and before the rest. All five end up
            // registered, so the hookup covers the presenters already present as well as later
            // additions.
            viewCommands.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(selector, registry);
            foreach (var p in presenters.Skip(1))
            {
                selector.Presenters.Add(p);
            }
            // Keys are handed out in presenter order from F9 to F12, and P4, the fifth, gets none.
            Assert.Equal(new[] { Keys.F9, Keys.F10, Keys.F11, Keys.F12, Keys.None }, registry.Registered.Select(r => r.Item3).ToArray());
            Assert.All(registry.Registered, r => Assert.Equal(CommandName.ViewSelect, r.Item1));
            // Index 2 is P2's command because registration follows the order in which presenters
            // were added.
            var third = registry.Registered[2].Item2;
            Assert.Equal("P2", third.Caption);
            third.Execute();
            Assert.Same(presenters[2], selector.ActivePresenter);
            // Executing the command makes P2 active and marks that command selected.
            Assert.True(third.IsSelected);

            // Removing a presenter unregisters its command from the registry.
            selector.Presenters.Remove(presenters[2]);
            Assert.DoesNotContain(registry.Registered, r => r.Item2 == third);
        }

        /// <summary>
        /// SetVisible stores the value and then raises the visibility change, so menus can drop or
        /// restore the command's item.
        /// </summary>
        public class VisibleCommand : TestCommand
        {
            private bool visible = true;
            public override bool IsVisible { get { return visible; } }
            public void SetVisible(bool value) { visible = value; OnIsVisibleChanged(); }
        }

        /// <summary>
        /// A fresh manager and command registry back each registrar. Attaching it to the strip
        /// makes each registration build items in that strip.
        /// </summary>
        private static EEGHHKOANINFFECIGKBGCLKKNCNLECBAODFI NewRegistrar(MenuStrip strip)
        {
            var registrar = new EEGHHKOANINFFECIGKBGCLKKNCNLECBAODFI(new ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA(), new DesktopCommands.CommandRegistry());
            registrar.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(strip);
            return registrar;
        }

        private static ToolStripMenuItem Menu(MenuStrip strip, CommandName menu)
        {
            // Equals compares the enum by value. Using == on the boxed Tag would compare
            // references and never match. Single throws if no item or several items carry the tag.
            return strip.Items.Cast<ToolStripMenuItem>().Single(m => menu.Equals(m.Tag));
        }

        [Fact]
        public void RegisteringCommandsBuildsMenusAndSubMenusAndUnregisteringFoldsThemBack()
        {
            var strip = new MenuStrip();
            var registrar = NewRegistrar(strip);
            var open = new TestCommand { Text = "Open" };
            var exit = new TestCommand { Text = "Exit" };
            registrar.Register(CommandName.FileOpen, open, Keys.Control | Keys.O);
            registrar.Register(CommandName.FileExit, exit, Keys.None);
            var help = new TestCommand { Text = "About" };
            registrar.Register(CommandName.HelpAbout, help, Keys.None);

            // Top-level menus are ordered by command name; FileExit gets a separator above it.
            Assert.Equal(new object[] { CommandName.FileMenu, CommandName.HelpMenu }, strip.Items.Cast<ToolStripItem>().Select(i => i.Tag).ToArray());
            var file = Menu(strip, CommandName.FileMenu).DropDownItems;
            Assert.Same(open, file[0].Tag);
            Assert.IsType<ToolStripSeparator>(file[1]);
            Assert.Same(exit, file[2].Tag);
            Assert.Equal(Keys.Control | Keys.O, ((ToolStripMenuItem)file[0]).ShortcutKeys);

            // A second command under one name turns its item into a sub-menu.
            var openOther = new TestCommand { Text = "Open other" };
            registrar.Register(CommandName.FileOpen, openOther, Keys.None);
            // The sub-menu takes file[0]'s place and is tagged with the name, while its children
            // are tagged with the commands in registration order.
            var sub = (ToolStripMenuItem)file[0];
            Assert.Equal(CommandName.FileOpen, sub.Tag);
            Assert.Equal(new object[] { open, openOther }, sub.DropDownItems.Cast<ToolStripItem>().Select(i => i.Tag).ToArray());

            // Removing one of two folds the sub-menu back into the remaining item.
            registrar.Unregister(open);
            Assert.Same(openOther, file[0].Tag);

            var msg = new Message();
            // With open unregistered, Ctrl+O is bound to nothing and the key is not handled.
            Assert.False(registrar.LGLECABLGKJDNLPJDJHHEKGLHNECFIMJOLDF(ref msg, Keys.Control | Keys.O));
            // Unregistering FileExit also removes the separator placed above its item.
            registrar.Unregister(CommandName.FileExit);
            Assert.DoesNotContain(file.Cast<ToolStripItem>(), i => i.Tag == exit || i is ToolStripSeparator);
        }

        [Fact]
        public void ReplacingWithHiddenCommandRemovesTheOldItemAndShowsTheNewOneWhenVisible()
        {
            var strip = new MenuStrip();
            var registrar = NewRegistrar(strip);
            var detectors = new TestCommand { Text = "Detectors" };
            registrar.Register(CommandName.ToolsMipDetectors, detectors, Keys.None);
            var multi = new VisibleCommand { Text = "Multi" };
            // The command is hidden before Replace, so the old item is removed and no new item is
            // shown yet.
            multi.SetVisible(false);
            registrar.Replace(CommandName.ToolsMipDetectors, multi);
            var tools = Menu(strip, CommandName.ToolsMenu).DropDownItems;
            Assert.DoesNotContain(tools.Cast<ToolStripItem>(), i => i.Tag == detectors);

            // Becoming visible adds the command's item to the Tools menu.
            multi.SetVisible(true);
            Assert.Contains(tools.Cast<ToolStripItem>(), i => i.Tag == multi);

            // Replacing back removes multi's item, so Single with no filter below proves the menu
            // holds exactly one item, and its click runs detectors once.
            registrar.Replace(CommandName.ToolsMipDetectors, detectors);
            Assert.Same(detectors, tools.Cast<ToolStripItem>().Single(i => i.Tag is JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO).Tag);
            tools.Cast<ToolStripItem>().Single().PerformClick();
            Assert.Equal(1, detectors.Runs);
        }

        [Fact]
        public void ConfigurerWiresTheRegistryPresenterSelectorAndCommandFactory()
        {
            // The bootstrapper is disposed at the end of the using block, after every resolve in
            // Wire has run.
            using (var bootstrapper = new EJFKAKBACNAHMOGIKAECEHEOFNDEKEHEOELD.NACIONFDFFMADEFGJEGCJFBIKBBJHMHBDPAA())
            {
                Wire(bootstrapper.Container);
            }
        }

        private static void Wire(Unity.IUnityContainer container)
        {
            var selector = Unity.UnityContainerExtensions.Resolve<POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<TestPresenter>>(container);
            var presenter = new TestPresenter("A");
            selector.Presenters.Add(presenter);
            // Adding a presenter to the resolved selector activates it, just as with the selector
            // built by hand.
            Assert.Same(presenter, selector.ActivePresenter);
            Assert.IsType<KPIFJLJLPGHDMIAOLGDFJHEAAPKFDNMICKMG>(selector.View);

            var factory = Unity.UnityContainerExtensions.Resolve<HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA>(container);
            // Two resolves return one instance, so this container hands out a single shared
            // factory.
            Assert.Same(factory, Unity.UnityContainerExtensions.Resolve<HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA>(container));
            // Initializing with the presenter that is already active leaves the command selected
            // at once.
            var select = factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<CABEBNEBKNJCBDMEKMDEHKDNNEPLGAALHNHC<TestPresenter>>().Initialize(selector, presenter);
            Assert.True(select.IsSelected);
            // The caption passed in replaces the wrapped command's caption.
            var wrapper = HJHBEBEKBIDCLLMIKFPBHOLKPELPJMEDKOKL.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(factory.LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<LMEGHCAMENLCHCOIDKELIHDANCFKDGIALOJL>(), new TestCommand(), "Caption");
            Assert.Equal("Caption", wrapper.Caption);
            Assert.NotNull(Unity.UnityContainerExtensions.Resolve<EEGHHKOANINFFECIGKBGCLKKNCNLECBAODFI>(container));
            var combo = Unity.UnityContainerExtensions.Resolve<OJALJJDPCLEJPCCIKNKIAELMEOJKFBCHCKEE<string>>(container);
            Assert.IsType<Pilgrammar.MinSizeComboBox>(combo.View);
        }

        [Fact]
        public void BinderFollowsTheCommandAndControlItIsGivenUntilDisposed()
        {
            var container = new Unity.UnityContainer();
            // The container must be configured before the binding context is resolved from it.
            KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.UnityConfiguration.Configure(container);
            var context = Unity.UnityContainerExtensions.Resolve<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC>(container);
            var commandVar = context.CreateBindingVariable<JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO>();
            var buttonVar = context.CreateBindingVariable<Button>();
            var first = new TestCommand { Text = "First" };
            var second = new TestCommand { Text = "Second" };
            var button = new Button();
            commandVar.Value = first;
            buttonVar.Value = button;
            // Linking copies the current command's caption to the current button at once and keeps
            // following later changes of either variable.
            var link = new FBLFFMLMBIDHBEFBGAKFLONLCKOKECFDNIDG().GGJNLHIFPLFPEOHCJNBFEILMPICFDFGGNEGD(commandVar, buttonVar);
            Assert.Equal("First", button.Text);
            // Assigning a new command to the variable rebinds the button to it.
            commandVar.Value = second;
            Assert.Equal("Second", button.Text);
            second.SetCanExecute(false);
            Assert.False(button.Enabled);
            // After Dispose the button follows nothing, so re-enabling second leaves it disabled.
            link.Dispose();
            second.SetCanExecute(true);
            Assert.False(button.Enabled);
        }
    }
}
