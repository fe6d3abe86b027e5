/*
 * Maps commands to keyboard keys and runs the bound command when its key is pressed. It also wires
 * commands to WinForms controls, menu items and tool strip buttons. The forward map of command to
 * key is observable, and its change event keeps a reverse map of key to command in step, which key
 * handling reads. Each public BindAction builds a set of monitor bindings from command properties
 * to UI properties and hooks a click handler that executes the command. It returns one disposable
 * that tears them down and silences that handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Collections;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Xml.Serialization;
using Fennoro;
using Fennoro.Collection;

namespace ProtocolWorker
{
    public class CommandBinding : ICommandHandler
    {
        /// <summary>
        /// Passed to every Bind, BindEvents and Computed call below as the owner of the bindings
        /// they create.
        /// </summary>
        private readonly BindingOwner _owner;
        private readonly ReadOnlyDictionary<ICommand, Keys> _bindings;
        /// <summary>
        /// Reverse lookup used by ProcessCmdKey; a key may point to at most one command, which
        /// OnBindingsChanged enforces.
        /// </summary>
        private readonly Dictionary<Keys, ICommand> _reversed;

        public CommandBinding(BindingOwner owner)
        {
            if (owner == null)
                throw new ArgumentNullException();

            _owner = owner;
            _bindings = new ObservableDictionary<ICommand, Keys>();
            _reversed = new Dictionary<Keys, ICommand>();
            // Subscribing here, before any entry can be added, keeps _reversed in step with every
            // change to _bindings.
            _bindings.DictionaryChanged += OnBindingsChanged;
        }

        /// <summary>
        /// Mirrors each change of the forward map onto _reversed; Value and OldValue are keys of
        /// the Keys type, and Key is the command.
        /// </summary>
        private void OnBindingsChanged(object sender, ReadOnlyDictionaryChangedEventArgs<ICommand, Keys> e)
        {
            switch (e.Action)
            {
                case DictionaryChangedAction.ChangeKeyValue:
                    // The command's previous key is freed first, then the shared add logic runs,
                    // so moving a command to a new key leaves no stale entry.
                    _reversed.Remove(e.OldValue);
                    goto case DictionaryChangedAction.AddKey;
                case DictionaryChangedAction.AddKey:
                    // A key already claimed by another command is rejected, which stops two
                    // commands from sharing one shortcut.
                    if (_reversed.ContainsKey(e.Value))
                        throw new InvalidOperationException();
                    _reversed[e.Value] = e.Key;
                    break;
                case DictionaryChangedAction.RemoveKey:
                    _reversed.Remove(e.OldValue);
                    break;
                case DictionaryChangedAction.Clear:
                    _reversed.Clear();
                    break;
                default:
                    // Any action not handled above is refused rather than silently leaving the
                    // maps out of step.
                    throw new InvalidEnumArgumentException();
            }
        }

        public ReadOnlyDictionary<ICommand, Keys> Bindings
        {
            get
            {
                return _bindings;
            }
        }

        /// <summary>
        /// keyData is the full combination, such as Ctrl+S. It returns true only when a bound
        /// command exists and CanExecute holds. A false result leaves the key to normal processing.
        /// </summary>
        public bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            ICommand cmd;
            if (_reversed.TryGetValue(keyData, out cmd) && cmd.CanExecute)
            {
                cmd.Execute();
                return true;
            }
            return false;
        }


        /// <summary>
        /// Binds a plain control: Text follows Caption, Enabled follows CanExecute, Visible follows
        /// IsVisible, and Click runs the command.
        /// </summary>
        public IDisposable BindAction(EasyMonitor<ICommand> commandMonitor, EasyMonitor<Control> controlMonitor)
        {
            return BindAction(commandMonitor,
                clickHandler =>
                {
                    var bindings = new List<IDisposable>();
                    controlMonitor
                        .Bind(_owner)
                        .To(ctrl => ctrl.Value.Text)
                        .From(() => commandMonitor.Value.Caption)
                        .Add(bindings.Add);
                    controlMonitor
                        .Bind(_owner)
                        .To(ctrl => ctrl.Value.Enabled)
                        .From(() => commandMonitor.Value.CanExecute)
                        .Add(bindings.Add);
                    controlMonitor
                        .Bind(_owner)
                        .To(ctrl => ctrl.Value.Visible)
                        .From(() => commandMonitor.Value.IsVisible)
                        .Add(bindings.Add);
                    // The click handler is attached to and detached from the monitored control
                    // through this event binding.
                    controlMonitor
                        .BindEvents(_owner)
                        .ToOwner(controlMonitor)
                        .Handler(
                            ctrl => ctrl.Click += clickHandler,
                            ctrl => ctrl.Click -= clickHandler)
                        .Add(bindings.Add);
                    return bindings;
                });
        }

        /// <summary>
        /// Binds a menu item like the control overload, but also shows the command's key in
        /// ShortcutKeys and mirrors IsSelected into Checked.
        /// </summary>
        public IDisposable BindAction(EasyMonitor<ICommand> commandMonitor, EasyMonitor<ToolStripMenuItem> menuItemMonitor)
        {
            return BindAction(commandMonitor,
                clickHandler =>
                {
                    var bindings = new List<IDisposable>();
                    menuItemMonitor
                        .Bind(_owner)
                        .To(mnu => mnu.Value.Text)
                        .From(() => commandMonitor.Value.Caption)
                        .Add(bindings.Add);
                    menuItemMonitor
                        .Bind(_owner)
                        .To(mnu => mnu.Value.ShortcutKeys)
                        .From(() => _bindings[commandMonitor.Value])
                        .Add(bindings.Add);
                    menuItemMonitor
                        .Bind(_owner)
                        .To(mnu => mnu.Value.Enabled)
                        .From(() => commandMonitor.Value.CanExecute)
                        .Add(bindings.Add);
                    menuItemMonitor
                        .Bind(_owner)
                        .To(mnu => mnu.Value.Checked)
                        .From(() => commandMonitor.Value.IsSelected)
                        .Add(bindings.Add);
                    menuItemMonitor
                        .BindEvents(_owner)
                        .ToOwner(menuItemMonitor)
                        .Handler(
                            mnu => mnu.Click += clickHandler,
                            mnu => mnu.Click -= clickHandler)
                        .Add(bindings.Add);
                    return bindings;
                });
        }

        /// <summary>
        /// Binds a tool strip button. Its text is the caption with its marks stripped and the
        /// shortcut appended. Its tooltip depends on the display style.
        /// </summary>
        public IDisposable BindAction(EasyMonitor<ICommand> commandMonitor, EasyMonitor<ToolStripButton> buttonMonitor)
        {
            return BindAction(commandMonitor,
                clickHandler =>
                {
                    var bindings = new List<IDisposable>();

                    // Each "!" plus the character after it becomes just that character, so "!Save"
                    // gives "Save" and "a!!b" gives "a!b".
                    var caption = _owner
                        .Computed<string>()
                        .From(() => commandMonitor.Value.Caption)
                        .WithConversion(s => _regex.Replace(s, m => m.Groups[1].Value))
                        .Add(bindings.Add);

                    // Keys.None becomes an empty string through the static ToString below; other
                    // keys use the Keys type converter.
                    var shortcutName = _owner
                        .Computed<string>()
                        .From(() => _bindings[commandMonitor.Value])
                        .WithConversion(ToString)
                        .Add(bindings.Add);

                    // For caption "Save" and shortcut "Ctrl+S" this gives "Save (Ctrl+S)"; an
                    // empty shortcut leaves just "Save".
                    var nameAndShortcut = _owner
                        .Computed<string>()
                        .From(caption, shortcutName)
                        .WithFunc((s, shortcut) =>
                            string.IsNullOrEmpty(shortcut)
                                ? s
                                : string.Format("{0} ({1})", s, shortcut))
                        .Add(bindings.Add);

                    buttonMonitor
                        .Bind(_owner)
                        .To(tool => tool.Value.Text)
                        .From(nameAndShortcut)
                        .Add(bindings.Add);

                    // In Image display style the text is hidden, so the tooltip carries the full
                    // caption and shortcut. In other styles it shows only the shortcut name, which
                    // is empty when no key is bound.
                    buttonMonitor
                        .Bind(_owner)
                        .To(tool => tool.Value.ToolTipText)
                        .From(tool => tool.Value.DisplayStyle, () => nameAndShortcut.Value, () => shortcutName.Value)
                        .WithFunc((disp, fullCap, shortcut) =>
                            disp == ToolStripItemDisplayStyle.Image
                                ? fullCap
                                : shortcut)
                        .Add(bindings.Add);
                    buttonMonitor
                        .Bind(_owner)
                        .To(tool => tool.Value.Enabled)
                        .From(() => commandMonitor.Value.CanExecute)
                        .Add(bindings.Add);
                    buttonMonitor
                        .Bind(_owner)
                        .To(tool => tool.Value.Visible)
                        .From(() => commandMonitor.Value.IsVisible)
                        .Add(bindings.Add);
                    buttonMonitor
                        .Bind(_owner)
                        .To(tool => tool.Value.Checked)
                        .From(() => commandMonitor.Value.IsSelected)
                        .Add(bindings.Add);
                    buttonMonitor
                        .BindEvents(_owner)
                        .ToOwner(buttonMonitor)
                        .Handler(
                            btn => btn.Click += clickHandler,
                            btn => btn.Click -= clickHandler)
                        .Add(bindings.Add);
                    return bindings;
                });
        }

        /// <summary>
        /// Shared core of the overloads. It builds one click handler, lets bindCore attach it and
        /// collect its bindings, and wraps them in a single disposable.
        /// </summary>
        private IDisposable BindAction(EasyMonitor<ICommand> commandMonitor, Func<EventHandler, IEnumerable<IDisposable>> bindCore)
        {
            var disposed = false;
            var action = new EventHandler(
                (o, e) =>
                {
                    // The command is read at click time, so the currently monitored command runs.
                    // After disposal the flag turns clicks into no-ops.
                    if (!disposed && commandMonitor.Value != null)
                        commandMonitor.Value.Execute();
                });
            // Hooking Disposed sets the flag when the composite is disposed.
            return new CompositeDisposableList(bindCore.Invoke(action))
                .Do(ctns => ctns.Disposed += (o, e) => disposed = true);
        }


        private static readonly Regex _regex = new Regex(@"\!(.)", RegexOptions.Compiled);
        private static readonly TypeConverter _kconv = TypeDescriptor.GetConverter(typeof(Keys));
        /// <summary>
        /// A static overload taking Keys, used as the method group in the shortcut conversion
        /// above.
        /// </summary>
        private static string ToString(Keys k)
        {
            return k == Keys.None
                ? string.Empty
                : _kconv.ConvertToString(k);
        }
    }
}
