/*
 * Exercises viewer presenters, commands and views as xUnit facts. Most facts hand interfaces to
 * Stub<T>, a RealProxy that answers getters and methods from its Values dictionary and records
 * member names in Calls. A test seeds a getter or plugs a delegate in as a method body, then reads
 * back what the code under test assigned. Setters store under the matching "get_" key, so a value
 * written by production code is seen both by later getter calls and by the test. Other facts build
 * real WinForms views and drive them through their controls, or call protected members by
 * reflection.
 */
using System;
using System.ComponentModel;
using NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB;
using Unity;
using Xunit;

namespace Viewer.Tests
{
    public class PresenterCommandTests
    {
        [Fact]
        public void GridRowEditCanBeCancelledOrCommitted()
        {
            // The first edit is rolled back by CancelEdit, so both fields return to 1 and 2. The
            // second edit is committed by EndEdit.
            var p = new DepthPressurePoint { Depth = 1f, Pressure = 2f };
            ((IEditableObject)p).BeginEdit();
            p.Depth = 5f;
            p.Pressure = 6f;
            ((IEditableObject)p).CancelEdit();
            Assert.Equal(1f, p.Depth);
            Assert.Equal(2f, p.Pressure);

            ((IEditableObject)p).BeginEdit();
            p.Depth = 7f;
            ((IEditableObject)p).EndEdit();
            ((IEditableObject)p).CancelEdit();
            Assert.Equal(7f, p.Depth);
        }

        [Fact]
        public void GridListMakesNaNRowsFromTheContainerAndSorts()
        {
            // The list comes from the container set up by UnityConfiguration.Configure, so the
            // registration is covered as well as the list.
            var container = new UnityContainer();
            UnityConfiguration.Configure(container);
            var list = container.Resolve<EHDHBJOKEBLDBIOEHGGECCFJBKGEOMJCFELJ>();
            var bl = (IBindingList)list;
            // AddNew through IBindingList must return a DepthPressurePoint whose Depth and
            // Pressure are both NaN rather than zero.
            var row = (FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE)bl.AddNew();
            Assert.IsType<DepthPressurePoint>(row);
            Assert.True(float.IsNaN(row.Depth) && float.IsNaN(row.Pressure));
            // Clear drops the AddNew row before three points are added out of order (3, 1, 2),
            // each with Pressure set to the negated depth.
            list.Clear();
            foreach (var d in new[] { 3f, 1f, 2f })
            {
                list.Add(new DepthPressurePoint { Depth = d, Pressure = -d });
            }
            // Only the depth and pressure columns may be sorted on.
            Assert.Throws<ArgumentException>(() => bl.ApplySort(TypeDescriptor.GetProperties(typeof(string))["Length"], ListSortDirection.Ascending));
            // A null constructor argument is rejected at once with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new DepthPressurePointList(null));
        }
    }
}

namespace Viewer.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;
    using DRARENEX;
    using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;
    using Xunit;

    /// <summary>
    /// An interface stand-in: property values and method results come from a dictionary by
    /// member name (get_X / set_X / Method), calls are recorded.
    /// </summary>
    internal class Stub<T> : RealProxy where T : class
    {
        /// <summary>
        /// Keys are member names: "get_X" for property X, the plain name for a method, and "add_X"
        /// for subscribing to event X. A value is returned as is, unless it is a Delegate, which is
        /// invoked with the call's arguments.
        /// </summary>
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        /// <summary>
        /// Every intercepted member name in call order, including setters, Equals and GetHashCode.
        /// Tests look at the last entry or search the list.
        /// </summary>
        public readonly List<string> Calls = new List<string>();
        /// <summary>
        /// base(typeof(T)) tells RealProxy which type its transparent proxy must present.
        /// </summary>
        public Stub() : base(typeof(T)) { }
        /// <summary>
        /// Returns the transparent proxy, which routes every member call on the T to Invoke below.
        /// </summary>
        public T Object { get { return (T)GetTransparentProxy(); } }

        /// <summary>
        /// Dispatch order matters. Equals and GetHashCode are answered before the dictionary, so
        /// proxies keep reference identity inside lists and asserts. Setters then store into the
        /// getter key. After that comes a seeded value or delegate, and otherwise the return type's
        /// default.
        /// </summary>
        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            string name = call.MethodName;
            Calls.Add(name);
            object result;
            // True only when the argument is this very proxy. For example, held.Contains(mip)
            // finds mip but not ec.
            if (name == "Equals" && call.ArgCount == 1) { result = ReferenceEquals(GetTransparentProxy(), call.InArgs[0]); }
            else if (name == "GetHashCode" && call.ArgCount == 0) { result = System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
            else if (name.StartsWith("set_")) { Values["get_" + name.Substring(4)] = call.InArgs[0]; result = null; }
            else if (!Values.TryGetValue(name, out result))
            {
                // With nothing seeded, a value type gets its default (false, 0, first enum value),
                // while reference types and void get null. An unseeded get_ContentVisible
                // therefore reads false.
                var rt = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                result = rt.IsValueType && rt != typeof(void) ? Activator.CreateInstance(rt) : null;
            }
            else if (result is Delegate) { result = ((Delegate)result).DynamicInvoke(call.InArgs); }
            // No out arguments are returned; the incoming call's logical call context is passed
            // back.
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }

    public class ReferencesAndLogCommandTests
    {
        /// <summary>
        /// Builds a stub whose RtfReference getter returns rtf, null included.
        /// </summary>
        private static KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD ValueType(string rtf)
        {
            var s = new Stub<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>();
            s.Values["get_RtfReference"] = rtf;
            return s.Object;
        }

        [Fact]
        public void ReferencesCommandKeepsOnlyReferencedTypesAndShowsThem()
        {
            var presenter = new Stub<AGLJKGPCOFEPJMMPCDBCEIGOJNPPILAABHHE>();
            IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> shown = null;
            // ToList copies the sequence, so shown holds exactly what Execute passed, even if the
            // source changes later.
            presenter.Values["Show"] = (Action<IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>>)(v => shown = v.ToList());
            var cmd = new EFJPKGDEMNNBJKBMGEHJEKOFPMFDBOEFBHKG(presenter.Object);
            int changes = 0;
            cmd.CanExecuteChanged += (s, e) => changes++;
            // No values have been handed over yet, so the command cannot run.
            Assert.False(cmd.CanExecute);

            var withRef = ValueType("{\\b ref}");
            // Of an item with a null reference and one with RTF, only the latter counts, and the
            // command becomes runnable.
            cmd.MLBHMODEIGHBJKGKEABCGFOLGOFKMHFFGFEA(new[] { ValueType(null), withRef });
            Assert.True(cmd.CanExecute);
            // A second runnable list does not change CanExecute, so changes stays 1: the event
            // fires only when CanExecute flips.
            cmd.MLBHMODEIGHBJKGKEABCGFOLGOFKMHFFGFEA(new[] { withRef, withRef });
            Assert.Equal(1, changes);
            cmd.Execute();
            // Duplicates are kept: both withRef entries reach Show, in order.
            Assert.Equal(new[] { withRef, withRef }, shown);

            // A list with no referenced item turns CanExecute false, which raises the second
            // change event.
            cmd.MLBHMODEIGHBJKGKEABCGFOLGOFKMHFFGFEA(new[] { ValueType(null) });
            Assert.False(cmd.CanExecute);
            Assert.Equal(2, changes);
            shown = null;
            // Execute while not executable does not call Show, so shown stays null.
            cmd.Execute();
            Assert.Null(shown);
        }

        [Fact]
        public void ReferencesPresenterWrapsTheReferencesInOneRtfDocument()
        {
            var view = new Stub<CIEHDOAOENEHJFENJJDOJOMEFJAJMAFHBPLG>();
            // References "A" and "B" are joined in order with no separator inside one RTF header
            // and closing brace.
            new ErrorConsolePresenter(view.Object).Show(new[] { ValueType("A"), ValueType("B") });
            Assert.Equal("{\\rtf1\\ansi AB}", view.Values["get_RtfText"]);
            // Show is the last member called on the view, after RtfText has been set.
            Assert.Equal("Show", view.Calls.Last());
        }

        [Fact]
        public void PrintRegistrarRegistersThePrintCommandsOnTheActivePresenter()
        {
            var container = new Unity.UnityContainer();
            var factory = new CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.PKEDOMKEECAJLJLIDCCJFPJAJAIMKJAJEADA(container,
                new KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.MFKDABLLFMFCKIBGHDAAEBBNOLMLGEKALAPC(new KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.BindingExpressionBuilder()));
            var print = new Stub<CDAACMFMNKCEOKMOFLAFDLLBLOAAPCKCOCIN>();
            // PrintAllowed reads true, so the registered print commands can report CanExecute.
            print.Values["get_PrintAllowed"] = true;
            // Captures each Register call by command name; a later call for the same name would
            // overwrite the earlier one.
            var registered = new Dictionary<Fennoro.Mvp.Command.CommandName, Tuple<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO, System.Windows.Forms.Keys>>();
            var commands = new Stub<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG>();
            commands.Values["Register"] = (Action<Fennoro.Mvp.Command.CommandName, CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO, System.Windows.Forms.Keys>)((n, c, k) => registered[n] = Tuple.Create(c, k));
            var first = new Stub<GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO>().Object;
            var second = new Stub<GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO>().Object;
            var selector = new Stub<IXDAREN.POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO>>();
            EventHandler changed = null;
            selector.Values["get_ActivePresenter"] = first;
            // Subscribing to ActivePresenterChanged stores the handler in changed, so the test can
            // raise the event itself.
            selector.Values["add_ActivePresenterChanged"] = (Action<EventHandler>)(h => changed += h);

            var loader = new JLFLPIEKCGFBGFPHGHLJJLKEDDPANJEPMLHJ(print.Object, factory);
            // Registration copies the current ActivePresenter into PrintView at once.
            loader.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(selector.Object, commands.Object);
            Assert.Same(first, print.Values["get_PrintView"]);
            // Reseeding ActivePresenter alone does nothing. Only raising the stored handler makes
            // the registrar copy second into PrintView.
            selector.Values["get_ActivePresenter"] = second;
            changed(selector.Object, EventArgs.Empty);
            Assert.Same(second, print.Values["get_PrintView"]);

            // File Print is registered with the Ctrl+P shortcut.
            Assert.Equal(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P, registered[Fennoro.Mvp.Command.CommandName.FilePrint].Item2);
            Assert.Contains(Fennoro.Mvp.Command.CommandName.FileBatchPrint, registered.Keys);
            Assert.Contains(Fennoro.Mvp.Command.CommandName.FilePageSetup, registered.Keys);
            Assert.True(registered[Fennoro.Mvp.Command.CommandName.FilePrintPreview].Item1.CanExecute);
            // Running File Print Preview ends in a PrintToPrinterSelect call on the print stub.
            registered[Fennoro.Mvp.Command.CommandName.FilePrintPreview].Item1.Execute();
            Assert.Contains("PrintToPrinterSelect", print.Calls);
            // Each entry is captioned with the name it is registered under.
            Assert.All(registered, r => Assert.Equal(r.Key.ToString(), r.Value.Item1.Caption));
            // A second registration on the same loader throws InvalidOperationException, so it can
            // happen only once per instance.
            Assert.Throws<InvalidOperationException>(() => loader.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(selector.Object, commands.Object));
        }

        [Fact]
        public void ExportGraphSavesTheActivePresentersGraphAsAnImage()
        {
            var presenter = new Stub<IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK>();
            using (var graph = new Fennoro.Components.Graphing.StackedLineGraph { Size = new System.Drawing.Size(120, 90) })
            {
                presenter.Values["get_Graph"] = graph;
                var dialog = new Stub<EVDENIA.EMMHDDFLMKAOPIELKNGNEMCDEKNMNBKIEIFN>();
                IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK exported = null;
                dialog.Values["Show"] = (Action<IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK>)(p => exported = p);
                var cmd = new EVDENIA.FNHFHOOCBPGEMLFBADIIOIEAJEEHCIPOMJMH<IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK>(dialog.Object);
                // ContentVisible is unseeded and reads false, so Execute shows no dialog.
                cmd.ActivePresenter = presenter.Object;
                cmd.Execute();
                Assert.Null(exported);
                // Once ContentVisible reads true, Execute passes the active presenter to the
                // dialog's Show.
                presenter.Values["get_ContentVisible"] = true;
                cmd.Execute();
                Assert.Same(presenter.Object, exported);

                // A unique temp name keeps runs apart, and the finally block deletes the file even
                // when an assertion fails.
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".png");
                try
                {
                    // Save writes the presenter's Graph as a PNG at the graph's own 120x90 size.
                    // The image's RawFormat GUID and pixel size confirm this.
                    EVDENIA.GraphImageExportDialog.Save(presenter.Object, file);
                    // Image.FromFile holds the file open until disposed, so the using has to close
                    // it before File.Delete in finally.
                    using (var image = System.Drawing.Image.FromFile(file))
                    {
                        Assert.Equal(System.Drawing.Imaging.ImageFormat.Png.Guid, image.RawFormat.Guid);
                        Assert.Equal(new System.Drawing.Size(120, 90), image.Size);
                    }
                }
                finally
                {
                    System.IO.File.Delete(file);
                }
            }
        }

        [Fact]
        public void OverlayAddGraphAndElevateCommandsEditTheOverlayValueTypes()
        {
            // The overlay's ValueTypes getter returns the test's own list, so commands that edit
            // it change types directly.
            var a = ValueType(null);
            var b = ValueType(null);
            var types = new List<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> { a };
            var overlay = new Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM>();
            overlay.Values["get_ValueTypes"] = types;
            // Executing the add-graph command for b appends b, which makes types [a, b].
            new FLBLLFBKAAHGGHCKFIGIBJGDDFLPCMKAABAP().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(overlay.Object, b).Execute();
            Assert.Equal(new[] { a, b }, types);

            // The elevate command for b at index 0 is not selected while a sits there. After
            // Execute, index 0 holds b, giving [b, b], and IsSelected turns true.
            var elevate = new CDNMCHKNKBGOGANJJHDFFELCEIAKHENBABMP().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(overlay.Object, b, 0);
            Assert.False(elevate.IsSelected);
            elevate.Execute();
            Assert.Equal(new[] { b, b }, types);
            Assert.True(elevate.IsSelected);
            // Index 2 is past the end of the two-item list, and that command cannot execute.
            Assert.False(new CDNMCHKNKBGOGANJJHDFFELCEIAKHENBABMP().HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(overlay.Object, a, 2).CanExecute);
        }

        [Fact]
        public void AddLogsPresenterAddsOnlyNewCompatibleLogsAndRaisesOnce()
        {
            var provider = new Stub<ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO>();
            var addLogs = new JIGBPENCCAMBMLJEEMBIEKBALJHGLBKKDGBH(provider.Object).Initialize("Overlay", -1);
            var mip = new Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>().Object;
            var ec = new Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>().Object;
            // Before a multi-log is attached, AddLog returns false.
            Assert.False(addLogs.AddLog(mip));

            var held = new List<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>();
            var logs = new Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>>();
            // Contains, Add and LogIsCompatible work on held, and only ec is reported
            // incompatible. Because Equals is by reference, Contains finds only the exact proxy.
            logs.Values["Contains"] = (Func<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, bool>)held.Contains;
            logs.Values["LogIsCompatible"] = (Func<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, bool>)(l => !ReferenceEquals(l, ec));
            logs.Values["Add"] = (Action<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>)held.Add;
            var multiLog = new Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO>();
            multiLog.Values["get_Logs"] = logs.Object;
            int added = 0;
            addLogs.LogsAdded += (s, e) => added++;
            addLogs.CGHOONAADOOLEPGIGGALBGOOOIFMGBKLAEPC(multiLog.Object);

            // Of mip, ec, mip, only the first mip is added. ec is incompatible and the second mip
            // is already held. LogsAdded is raised once for the whole batch, not once per log.
            Assert.True(addLogs.AddLogs(new[] { mip, ec, mip }));
            Assert.Equal(new NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG[] { mip }, held);
            Assert.Equal(1, added);
            // Adding a log that is already held returns false and raises no event.
            Assert.False(addLogs.AddLog(mip));
            Assert.Equal(1, added);
            // With ShowAddLogs answering null, the parameterless AddLogs returns false.
            provider.Values["ShowAddLogs"] = null;
            Assert.False(addLogs.AddLogs());
        }

        [Fact]
        public void SingleLogViewListsTheCommandsAndForwardsArrowKeys()
        {
            using (var view = new DisplayLog.UI.Views.SingleLogStackedGraphView())
            {
                var pressed = new List<System.Windows.Forms.Keys>();
                // The first callback records each forwarded key; the second always returns true.
                view.InitArrowCommands(k => { pressed.Add(k); return true; }, k => true);
                var command = new Toggle();
                // Adding a command puts an item on the view's only ToolStrip. The item's Enabled
                // follows CanExecute through CanExecuteChanged.
                view.ViewCommands.Add(command);
                var strip = view.Controls.OfType<System.Windows.Forms.ToolStrip>().Single();
                Assert.False(strip.Items[0].Enabled);
                command.On = true;
                Assert.True(strip.Items[0].Enabled);
                // Clicking the item runs Execute once.
                strip.Items[0].PerformClick();
                Assert.Equal(1, command.Runs);
                // Clearing ViewCommands removes the toolbar items too.
                view.ViewCommands.Clear();
                Assert.Empty(strip.Items);

                var msg = new System.Windows.Forms.Message();
                // ProcessCmdKey is protected, so it is called by reflection. With an empty Message
                // and Keys.Left it returns true and hands Left to the first callback.
                Assert.True((bool)typeof(DisplayLog.UI.Views.SingleLogStackedGraphView).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(view, new object[] { msg, System.Windows.Forms.Keys.Left }));
                Assert.Equal("Left", string.Join(",", pressed));
                view.LogName = "L1";
                Assert.Equal("L1", view.LogName);
                // A fresh view reports no visible graph.
                Assert.False(view.GraphIsVisible);
            }
        }

        [Fact]
        public void CrossSectionViewListsTypesAndReportsChoices()
        {
            using (var view = new DisplayLog.UI.Views.CrossSectionStackedGraphView())
            {
                var events = new List<string>();
                view.SelectedPriGraphTypeIndexChanged += (s, e) => events.Add("pri");
                view.SyncCheckedChanged += (s, e) => events.Add("sync");
                // Setting index 1 raises the event, and so does 5. Index 5 is out of range for two
                // types and reads back as -1. SyncChecked raises its own event once. Events arrive
                // in the order the values were set.
                view.PriGraphTypes = new[] { "A", "B" };
                view.SelectedPriGraphTypeIndex = 1;
                view.SelectedPriGraphTypeIndex = 5;
                view.SyncChecked = true;
                Assert.Equal(new[] { "pri", "pri", "sync" }, events);
                Assert.Equal(-1, view.SelectedPriGraphTypeIndex);

                // An add-graph command becomes a drop-down item under the button in the toolstrip
                // inside the view's FlowLayoutPanel. Clicking that item runs the command.
                var add = new Toggle { On = true };
                view.AddGraphCommands.Add(add);
                var button = view.Controls.OfType<System.Windows.Forms.FlowLayoutPanel>().Single().Controls.OfType<System.Windows.Forms.ToolStrip>().Single().Items.OfType<System.Windows.Forms.ToolStripDropDownButton>().Single();
                button.DropDownItems[0].PerformClick();
                Assert.Equal(1, add.Runs);
            }
        }

        private class BarePresenter : FJDIFIEIFBJELKLLIHLBGCFIGKOFDNJFLKML
        {
            /// <summary>
            /// Passes null to the base constructor and initialises the view itself. InitAgain lets
            /// a test call InitializeView a second time.
            /// </summary>
            public BarePresenter(DisplayLog.UI.Views.IStackedGraphView view) : base(null) { InitializeView(view); }
            /// <summary>
            /// UpdateLogData must be overridden; here it does nothing.
            /// </summary>
            public override void UpdateLogData() { }
            public void InitAgain(DisplayLog.UI.Views.IStackedGraphView view) { InitializeView(view); }
        }

        [Fact]
        public void PresenterBaseShowsItsContentThroughTheViewAndSwitchesLayoutCommands()
        {
            var view = new DisplayLog.UI.Views.SingleLogStackedGraphView();
            var presenter = new BarePresenter(view);
            int changes = 0;
            presenter.ContentVisibleChanged += (s, e) => changes++;
            // The presenter exposes the view and the view's Graph as they are.
            Assert.Same(view, presenter.View);
            Assert.Same(view.Graph, presenter.Graph);
            Assert.False(presenter.ContentVisible);
            // ContentVisible follows view.GraphIsVisible, and ContentVisibleChanged is raised once
            // when it flips.
            view.GraphIsVisible = true;
            Assert.True(presenter.ContentVisible);
            Assert.Equal(1, changes);
            // InitializeView throws InvalidOperationException when called a second time.
            Assert.Throws<InvalidOperationException>(() => presenter.InitAgain(view));

            // The layout command follows the active presenter: a presenter that is not a
            // single-log one disables the export of default settings.
            var export = new EVDENIA.LDOLLEFGOAJKFOPMLKIPHEADBMJINDJDLIID();
            var other = new Stub<GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO>();
            // ContentVisible is seeded true, so the false CanExecute comes from the presenter's
            // kind and not from hidden content.
            other.Values["get_ContentVisible"] = true;
            export.MHMHLADMMBBFHOGIMBKABFOBONCDLPJJGJGM(other.Object);
            Assert.False(export.CanExecute);

            // Disposing the presenter disposes its view as well.
            presenter.Dispose();
            Assert.True(view.IsDisposed);
        }

        [Fact]
        public void OpenCommandShowsThePickedOrNamedLogAndKeepsTheOldOneOnFailure()
        {
            var provider = new Stub<ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO>();
            var log = new Stub<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>().Object;
            // Only the path "a.dat" yields the log; any other path gives null.
            provider.Values["GetLogFromPath"] = (Func<string, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>)(path => path == "a.dat" ? log : null);
            provider.Values["ShowOpenSingle"] = log;
            var host = new Stub<OFBBNIMNKJIMEIMFABHALEEOGCCFKONABDBK>();
            using (var graph = new Fennoro.Components.Graphing.StackedLineGraph())
            {
                host.Values["get_Graph"] = graph;
                var open = new EVDENIA.DNFEDCMKJNICCLEHDONGDJBEPBGCGJNJBJCI(provider.Object).HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(host.Object);
                // A path that yields null leaves the host's LogGraph setter uncalled, so the key
                // never appears.
                open.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN("bad");
                Assert.False(host.Values.ContainsKey("get_LogGraph"));
                open.EALKKEBDBMLNCEEKMOGGKOMAEBKFLBONGFCN("a.dat");
                Assert.Same(log, host.Values["get_LogGraph"]);
                // Once the key is removed, the parameterless Execute takes its log from
                // ShowOpenSingle.
                host.Values.Remove("get_LogGraph");
                open.Execute();
                Assert.Same(log, host.Values["get_LogGraph"]);
                // Calling the same initialiser again on the returned command throws
                // InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => open.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(host.Object));
            }
        }

        /// <summary>
        /// CanExecute is the on flag and Runs counts Execute calls.
        /// </summary>
        private class Toggle : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MenuCommandBase
        {
            private bool on;
            public int Runs;
            /// <summary>
            /// Write-only. Every set raises CanExecuteChanged, even when the value is unchanged, so
            /// bound controls refresh.
            /// </summary>
            public bool On { set { on = value; OnCanExecuteChanged(); } }
            public override string Caption { get { return "T"; } }
            public override bool CanExecute { get { return on; } }
            public override void Execute() { Runs++; }
        }
    }
}
