/*
 * Connects command objects to WinForms controls and tool strip items, and maps keyboard shortcuts
 * to those commands. Bind attaches an item to a command. On first use it also creates that
 * command's binding list and subscribes to its change events, and the change handlers then push
 * caption, enabled, visible and checked state out to every bound item. Clicks on bound items and
 * matching keys passed to ProcessCmdKey both end in the command's Execute. Shortcuts live in a
 * separate list, so SetShortcut works for unbound commands too and refreshes the text of any bound
 * tool strip items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// All state is per instance. ProcessCmdKey takes the same parameters as the WinForms
    /// Control.ProcessCmdKey override.
    /// </summary>
    public class CommandManager
    {
        /// <summary>
        /// Maps each command to the controls and tool strip items bound to it. Having a key here
        /// also means the manager is subscribed to that command's four change events.
        /// </summary>
        Dictionary<JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO, List<object>> bindings;
        /// <summary>
        /// SetShortcut never gives one key combination to two commands and never gives a command a
        /// second entry, so a lookup by key or by command finds at most one entry.
        /// </summary>
        List<CommandShortcut> shortcuts;
        /// <summary>
        /// Built once in the static constructor and shared by all instances. It removes mnemonic
        /// markers from captions that are shown beside a shortcut or in a tooltip.
        /// </summary>
        static readonly Regex mnemonicRegex;
        /// <summary>
        /// Keys.None means removal and is passed to ClearShortcut before the null check here. The
        /// command is returned so calls can be chained. Example: if A holds Ctrl+O, SetShortcut(A,
        /// Ctrl+S) replaces it; if B already holds Ctrl+S, it throws InvalidOperationException; if
        /// A already holds Ctrl+S, nothing changes.
        /// </summary>
        public JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO SetShortcut(JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command, Keys shortcut)
        {
            if (shortcut == Keys.None)
            {
                ClearShortcut(command);
                return command;
            }
            if (command == null)
                throw new ArgumentNullException();
            // Checks whether the key combination is already taken, before this command's own entry
            // is touched.
            var cs = shortcuts.FirstOrDefault((CommandShortcut s) => s.Shortcut == shortcut);
            if (cs != null)
            {
                if (command == cs.Command)
                    return command;
                throw new InvalidOperationException(
                        "Cannot assign shortcut to multiple commands.");
            }
            // Finds the command's existing entry so that a new key replaces the old one instead of
            // being added beside it.
            cs = shortcuts.FirstOrDefault((CommandShortcut s) => s.Command == command);
            if (cs != null)
            {
                if (shortcut == Keys.None)
                    shortcuts.Remove(cs);
                else
                    cs.Shortcut = shortcut;
            }
            else
            {
                if (shortcut == Keys.None)
                    return command;
                shortcuts.Add(new CommandShortcut { Command = command, Shortcut = shortcut });
            }
            // A command with no bound items has nothing to redraw. Only tool strip items show
            // shortcut text, so plain controls are skipped.
            if (!bindings.ContainsKey(command))
                return command;
            foreach (var i in bindings[command].Where(o => o is ToolStripItem))
                UpdateItemText(command, (ToolStripItem)i, shortcut);
            return command;
        }
        /// <summary>
        /// Throws on null, and does nothing for a command without a shortcut. Bound tool strip
        /// items are redrawn with Keys.None, which removes the shortcut suffix and clears the menu
        /// ShortcutKeys.
        /// </summary>
        public void ClearShortcut(JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command)
        {
            if (command == null)
                throw new ArgumentNullException();
            var cs = shortcuts.FirstOrDefault(s => s.Command == command);
            if (cs == null)
                return;
            shortcuts.Remove(cs);
            if (!bindings.ContainsKey(command))
                return;
            foreach (var i in bindings[command].Where(o => o is ToolStripItem))
                UpdateItemText(command, (ToolStripItem)i, Keys.None);
        }
        /// <summary>
        /// Compares the full key combination, modifiers included. Returns true only when the
        /// command ran, so a key whose command cannot execute goes on through normal processing.
        /// msg is not read.
        /// </summary>
        public bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            var cs = shortcuts.FirstOrDefault((CommandShortcut s) => s.Shortcut == keyData);
            if (cs != null && cs.Command.CanExecute)
            {
                cs.Command.Execute();
                return true;
            }
            return false;
        }
        public void Bind(Control control, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command)
        {
            if (control == null || command == null)
                throw new ArgumentNullException();
            // A control can carry only one command in its Tag. An earlier binding to another
            // command is removed first so that two commands never drive the same control.
            var command1 = control.Tag as JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;
            if (command1 != null && command1 != command && bindings.ContainsKey(command1))
                Unbind(control);
            // GetBoundItems creates the list on first use. The Contains check stops a repeated
            // bind from adding a second Click handler.
            var l = GetBoundItems(command);
            if (l.Contains(control))
                return;
            l.Add(control);
            control.Tag = command;
            control.Text = command.Caption;
            control.Enabled = command.CanExecute;
            control.Visible = command.IsVisible;
            control.Click += OnControlClick;
        }
        public void Bind(ToolStripItem item, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command)
        {
            if (item == null || command == null)
                throw new ArgumentNullException();
            var command1 = item.Tag as JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;
            if (command1 != null && command1 != command && bindings.ContainsKey(command1))
                Unbind(item);
            var l = GetBoundItems(command);
            if (l.Contains(item))
                return;
            l.Add(item);
            item.Tag = command;
            // Sets the text, the tooltip and, for menu items, ShortcutKeys from the current
            // shortcut, which may be Keys.None.
            UpdateItemText(command, item, GetShortcut(command));
            item.Enabled = command.CanExecute;
            item.Visible = command.IsVisible;
            item.Click += OnToolStripItemClick;
            // Checked follows IsSelected only for buttons and menu items, the same two types that
            // OnIsSelectedChanged updates.
            if (item is ToolStripButton)
            { ((ToolStripButton)item).Checked = command.IsSelected; }
            else if (item is ToolStripMenuItem)
            {
                var c = (ToolStripMenuItem)item;
                var i = GetShortcut(command);
                if (i != Keys.None)
                    c.ShortcutKeys = i;
                c.Checked = command.IsSelected;
            }
        }
        /// <summary>
        /// The command is read from Tag. If the Tag holds no command, UnbindItem throws
        /// InvalidOperationException.
        /// </summary>
        public void Unbind(Control control)
        {
            UnbindItem(control.Tag as JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO, control, () => {
                control.Click -= OnControlClick;
                control.Tag = null;
            });
        }
        public void Unbind(ToolStripItem item)
        {
            UnbindItem(item.Tag as JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO, item, () => {
                item.Click -= OnToolStripItemClick;
                item.Tag = null;
            });
        }
        /// <summary>
        /// detach runs only when other items stay bound. For the last item, Unbind(command) removes
        /// the Click handlers instead.
        /// </summary>
        void UnbindItem(JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command, object item, Action detach)
        {
            if (command == null)
                throw new InvalidOperationException();
            List<object> l;
            if (!bindings.TryGetValue(command, out l))
                return;
            // When the item is the last one bound, the whole command is unbound. That also unhooks
            // the command's events and drops its shortcut, so a command with no bound items holds
            // no entry in either collection. An item still tagged with a command that no longer
            // lists it is only detached.
            if (l.Count == 1 && l.Contains(item))
                Unbind(command);
            else
            {
                detach();
                l.Remove(item);
            }
        }
        /// <summary>
        /// Unknown commands are ignored. Otherwise it unhooks the Click handler of every bound item
        /// and the four command events, then drops the entry and the shortcut.
        /// </summary>
        public void Unbind(JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command)
        {
            List<object> l;
            if (!bindings.TryGetValue(command, out l))
                return;
            foreach (var i in l.Where(o => o is ToolStripItem))
                ((ToolStripItem)i).Click -= OnToolStripItemClick;
            foreach (var i in l.Where(o => o is Control))
                ((Control)i).Click -= OnControlClick;
            command.CanExecuteChanged -= OnCanExecuteChanged;
            command.IsVisibleChanged -= OnIsVisibleChanged;
            command.IsSelectedChanged -= OnIsSelectedChanged;
            command.CaptionChanged -= OnCaptionChanged;
            bindings.Remove(command);
            // Runs after the entry is removed, so its refresh of bound items finds no list to
            // update.
            ClearShortcut(command);
        }
        /// <summary>
        /// This is the only place the change events are subscribed, once per command when its list
        /// is created, so one change never reaches a handler twice.
        /// </summary>
        List<object> GetBoundItems(JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command)
        {
            if (command == null)
                throw new ArgumentNullException();
            List<object> l;
            if (!bindings.TryGetValue(command, out l))
            {
                l = new List<object>();
                bindings.Add(command, l);
                command.CanExecuteChanged += OnCanExecuteChanged;
                command.IsSelectedChanged += OnIsSelectedChanged;
                command.IsVisibleChanged += OnIsVisibleChanged;
                command.CaptionChanged += OnCaptionChanged;
            }
            return l;
        }
        /// <summary>
        /// Controls get the raw Caption. Tool strip items go through UpdateItemText so that their
        /// shortcut suffix is kept.
        /// </summary>
        void OnCaptionChanged(object sender, EventArgs e)
        {
            var command1 = sender as JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;
            var i = GetShortcut(command1);
            List<object> l;
            if (command1 == null || !bindings.TryGetValue(command1, out l))
                return;
            foreach (var j in l.Where(o => o is Control))
                ((Control)j).Text = command1.Caption;
            foreach (var j in l.Where(o => o is ToolStripItem))
                UpdateItemText(command1, (ToolStripItem)j, i);
        }
        void OnIsSelectedChanged(object sender, EventArgs e)
        {
            var command1 = sender as JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;
            List<object> l;
            if (command1 == null || !bindings.TryGetValue(command1, out l))
                return;
            // Only ToolStripMenuItem and ToolStripButton get a Checked state here; controls and
            // other item types are skipped.
            foreach (var i in l)
                if (i is ToolStripMenuItem)
                    ((ToolStripMenuItem)i).Checked = command1.IsSelected;
                else if (i is ToolStripButton)
                    ((ToolStripButton)i).Checked = command1.IsSelected;
        }
        /// <summary>
        /// Like the other change handlers, it ignores a sender that is not a command or has no
        /// binding entry.
        /// </summary>
        void OnIsVisibleChanged(object sender, EventArgs e)
        {
            var command1 = sender as JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;
            List<object> l;
            if (command1 == null || !bindings.TryGetValue(command1, out l))
                return;
            foreach (var i in l.Where(o => o is Control))
                ((Control)i).Visible = command1.IsVisible;
            foreach (var i in l.Where(o => o is ToolStripItem))
                ((ToolStripItem)i).Visible = command1.IsVisible;
        }
        void OnCanExecuteChanged(object sender, EventArgs e)
        {
            var command1 = sender as JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;
            List<object> l;
            if (command1 == null || !bindings.TryGetValue(command1, out l))
                return;
            foreach (var i in l.Where(o => o is ToolStripItem))
                ((ToolStripItem)i).Enabled = command1.CanExecute;
            foreach (var i in l.Where(o => o is Control))
                ((Control)i).Enabled = command1.CanExecute;
        }
        /// <summary>
        /// Both click handlers read the command from the sender's Tag when the click happens and do
        /// not check CanExecute themselves. Bound items are kept Enabled in step with CanExecute.
        /// </summary>
        void OnToolStripItemClick(object sender, EventArgs e)
        {
            var d = sender as ToolStripItem;
            if (d == null)
                return;
            var command = d.Tag as JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;
            if (command == null)
                return;
            command.Execute();
        }
        void OnControlClick(object sender, EventArgs e)
        {
            var d = sender as Control;
            if (d == null)
                return;
            var command = d.Tag as JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;
            if (command == null)
                return;
            command.Execute();
        }
        /// <summary>
        /// Returns Keys.None for a command with no shortcut, and also for null.
        /// </summary>
        public Keys GetShortcut(JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command)
        {
            var cs = shortcuts.FirstOrDefault(ss => ss.Command == command);
            if (cs != null)
                return cs.Shortcut;
            return Keys.None;
        }
        /// <summary>
        /// Menu items show the shortcut through ShortcutKeys and keep the full Caption. Image-only
        /// items show it in the tooltip. Every other item appends it to its text.
        /// </summary>
        void UpdateItemText(JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command, ToolStripItem item, Keys shortcut)
        {
            // Each regex match is replaced by its first capture group. The result is used only
            // where shortcut text is appended or for image tooltips.
            var caption = mnemonicRegex.Replace(command.Caption, m => m.Groups[1].Value);
            if (item is ToolStripMenuItem)
            {
                ((ToolStripMenuItem)item).ShortcutKeys = shortcut;
                item.Text = command.Caption;
            }
            else if (item.DisplayStyle == ToolStripItemDisplayStyle.Image)
            { item.ToolTipText = (shortcut == Keys.None ? caption : string.Format("{0} ({1})", caption, FormatKeys(shortcut))); }
            else
            {
                // With no shortcut, the full Caption is restored and the tooltip is emptied.
                if (shortcut == Keys.None)
                {
                    item.Text = command.Caption;
                    item.ToolTipText = "";
                }
                else
                {
                    var d = FormatKeys(shortcut);
                    item.Text = string.Format("{0} ({1})", caption, d);
                    item.ToolTipText = d;
                }
                // Turned off so that WinForms does not put the item's Text in place of the
                // ToolTipText set above.
                item.AutoToolTip = false;
            }
        }
        /// <summary>
        /// Uses the registered type converter for Keys, which renders Keys.Control | Keys.S as
        /// Ctrl+S.
        /// </summary>
        string FormatKeys(Keys keys)
        {
            return TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(keys);
        }
        public CommandManager()
        {
            bindings = new Dictionary<JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO, List<object>>();
            shortcuts = new List<CommandShortcut>();
        }
        /// <summary>
        /// The compiled pattern is shared through the static field, so it is built once for all
        /// instances.
        /// </summary>
        static CommandManager()
        {
            mnemonicRegex = new Regex(@"(?:(?<=^)|[\s(])[\&&\']((?=\w{2})|([A-Z])(?!>[^\p{Lu}]))(?!\d)", RegexOptions.Compiled);
        }
        /// <summary>
        /// A mutable pair: SetShortcut changes Shortcut in place when a command gets a new key.
        /// </summary>
        private class CommandShortcut
        {
            public Keys Shortcut;
            public JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO Command;
        }
    }
}
