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
    public class CommandFrameworkTests
    {
        public class TestCommand : HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
        {
            private bool canExecute = true;
            public int Runs;
            public string Text = "Cmd";
            public override string Caption { get { return Text; } }
            public override void Execute() { Runs++; }
            public override bool CanExecute { get { return canExecute; } }
            public void SetCanExecute(bool value) { canExecute = value; OnCanExecuteChanged(); }
        }

        public class TestView : PJDKPLLKNMHGBFDLPODMPMMNGCEALEGEIIDE
        {
            public override Size DesiredMinSize { get { return new Size(10, 10); } }
        }

        public class TestPresenter : PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM
        {
            private readonly TestView view = new TestView();
            public TestPresenter(string name) { Name = name; }
            public AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD View { get { return view; } }
            public string Name { get; private set; }
            public bool ContentVisible { get { return true; } }
            public event EventHandler ContentVisibleChanged { add { } remove { } }
        }

        private class Registry : IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG
        {
            public readonly List<Tuple<CommandName, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO, Keys>> Registered = new List<Tuple<CommandName, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO, Keys>>();
            public void Register(CommandName name, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command, Keys key) { Registered.Add(Tuple.Create(name, command, key)); }
            public void Replace(CommandName name, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command) { }
            public void Unregister(JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command) { Registered.RemoveAll(r => r.Item2 == command); }
            public void Unregister(CommandName name) { Registered.RemoveAll(r => r.Item1 == name); }
        }

        private class Factory : HEELFIJFIBONBJCKMMGGHPNFOLACNEDGPPJA
        {
            public T LDKKONNPECFLFEGOANAKMKALHDMBKAMHMIPO<T>() where T : class { return (T)(object)new KDCAPPHKLOPJJIFCMFMJCPPAOCFPBNPKKAHM<TestPresenter>(); }
            public EAEBBCLEBGFEDNOGKAAAFKCLGHNJMKFKLOGI MMIFLAFGGCCBHKMDOOCINPKCKFEKGEHPKNIG() { return new KGIKIGCFCJNABKBHCCALNMEILPDJNPJKNHJG(); }
            public ILCPPPCNOLFCPDGKGGIADIOAJIPMPOOGIFNJ CKGLBGNLIJBCDJMMPMMPPEMABOIMMMJOGPAO(Action actionParameter) { return null; }
        }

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
            manager.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(item, open);
            manager.SetShortcut(open, Keys.Control | Keys.O);
            Assert.Equal(Keys.Control | Keys.O, item.ShortcutKeys);
            Assert.Equal("&Open", item.Text);
            Assert.Throws<InvalidOperationException>(() => manager.SetShortcut(new TestCommand(), Keys.Control | Keys.O));

            var msg = new Message();
            Assert.True(manager.ProcessCmdKey(ref msg, Keys.Control | Keys.O));
            open.SetCanExecute(false);
            Assert.False(item.Enabled);
            Assert.False(manager.ProcessCmdKey(ref msg, Keys.Control | Keys.O));
            Assert.Equal(1, open.Runs);

            // Unbinding the last item unbinds the command, which drops its shortcut too.
            open.SetCanExecute(true);
            manager.IGHENCDCDHGCFKIGMOIGPKNJMAAEFPFDIDMA(item);
            Assert.Equal(Keys.None, manager.GetShortcut(open));
            Assert.False(manager.ProcessCmdKey(ref msg, Keys.Control | Keys.O));
        }

        [Fact]
        public void RegistryKeepsEachCommandUnderOneName()
        {
            var registry = new DesktopCommands.CommandRegistry();
            var cmd = new TestCommand();
            registry.AddCommand(CommandName.FileOpen, cmd);
            registry.AddCommand(CommandName.FileOpen, cmd);
            Assert.Single(registry.GetCommands(CommandName.FileOpen));
            Assert.Throws<InvalidOperationException>(() => registry.AddCommand(CommandName.FileSave, cmd));
            registry.Remove(CommandName.FileSave, cmd);
            Assert.Equal(CommandName.FileOpen, registry.GetCommandName(cmd));
            registry.Remove(CommandName.FileOpen);
            Assert.Equal(CommandName.None, registry.GetCommandName(cmd));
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
            Assert.Same(a, selector.ActivePresenter);
            Assert.True(((Control)a.View).Visible);
            selector.ActivePresenter = b;
            Assert.False(((Control)a.View).Visible);
            Assert.Throws<InvalidOperationException>(() => selector.ActivePresenter = new TestPresenter("C"));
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
            viewCommands.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(selector, registry);
            foreach (var p in presenters.Skip(1))
            {
                selector.Presenters.Add(p);
            }
            Assert.Equal(new[] { Keys.F9, Keys.F10, Keys.F11, Keys.F12, Keys.None }, registry.Registered.Select(r => r.Item3).ToArray());
            Assert.All(registry.Registered, r => Assert.Equal(CommandName.ViewSelect, r.Item1));
            var third = registry.Registered[2].Item2;
            Assert.Equal("P2", third.Caption);
            third.Execute();
            Assert.Same(presenters[2], selector.ActivePresenter);
            Assert.True(third.IsSelected);

            selector.Presenters.Remove(presenters[2]);
            Assert.DoesNotContain(registry.Registered, r => r.Item2 == third);
        }
    }
}
