using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using DesktopCommands;
using IXDAREN;
using CommandName = Fennoro.Mvp.Command.CommandName;
using Command = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;

namespace CommandMenus
{
    // The names MenuCommandRegistrar calls its helpers by. Each forwards to the helper that stands
    // in src/ under another name: the tool strip helpers of IXDAREN and CKNFN…, the command
    // registry of DesktopCommands.

    /// <summary>
    /// The registrar's named texts and image resource names. They are not recovered: each name
    /// gives itself as its placeholder; the images are shipped as blank resources under these names.
    /// </summary>
    public static class ResourceReader
    {
        public static string GetString(string name)
        {
            return name;
        }
    }

    public static class DictionaryExtensionMethods
    {
        public static IDictionary<TKey, TValue> AsReadOnly<TKey, TValue>(IDictionary<TKey, TValue> dictionary)
        {
            return new ReadOnlyDictionary<TKey, TValue>(dictionary);
        }
    }

    public static class EnumerableExtensionMethods
    {
        /// <summary>
        /// Position of the first element equal to item, or -1.
        /// </summary>
        public static int IndexOf<T>(IEnumerable<T> sequence, T item)
        {
            int index = 0;
            foreach (T element in sequence)
            {
                if (EqualityComparer<T>.Default.Equals(element, item))
                {
                    return index;
                }
                ++index;
            }
            return -1;
        }
    }

    public static class MenuStripExtensionMethods
    {
        public static ToolStripItem SearchForMenuItem<T>(ToolStripItemCollection items, T tag)
        {
            return items.FindItemByTag(tag);
        }

        public static ToolStripItem FirstItem(ToolStripItemCollection items, Func<ToolStripItem, bool> predicate)
        {
            return items.FirstItemOrDefault(predicate);
        }

        public static ToolStripItem FindItem(ToolStripItemCollection items, Func<ToolStripItem, bool> predicate)
        {
            return items.FirstItemOrDefault(predicate);
        }

        public static IEnumerable<ToolStripItem> WhereItems(ToolStripItemCollection items, Func<ToolStripItem, bool> predicate)
        {
            return items.WhereItems(predicate);
        }

        public static IEnumerable<T> SelectItems<T>(ToolStripItemCollection items, Func<ToolStripItem, T> selector)
        {
            return items.SelectItems(selector);
        }

        public static int IndexOfItem<T>(ToolStripItemCollection items, T tag)
        {
            return items.IndexOfTag(tag);
        }
    }

    public static class MenuCommandExtensions
    {
        public static ToolStripMenuItem AssignCommand(ToolStripMenuItem item, ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA binder, Command command)
        {
            return item.AttachCommand(binder, command);
        }

        public static bool CommandExists(ToolStripMenuItem menu, Command command)
        {
            return menu.HasCommand(command);
        }
    }

    public static class CommandDataExtensionMethods
    {
        /// <summary>
        /// Puts the command in place of the commands registered under the name.
        /// </summary>
        public static void CopyDataToCommand(CommandRegistry commands, CommandName name, Command command)
        {
            commands.SetCommand(name, command);
        }
    }

    public static class CommandRegistrarExtensions
    {
        public static void Register(IKLNHBLBIIEPJBJEDDEIJADJLIEKHDMFJHKG registrar, CommandName name, Command command)
        {
            registrar.Register(name, command, Keys.None);
        }
    }

    public static class CommandRegistryNames
    {
        public static IList<Command> GetCommandList(this CommandRegistry commands, CommandName name)
        {
            return commands.GetCommands(name);
        }

        public static void SetCommandData(this CommandRegistry commands, CommandName name, Command command)
        {
            commands.AddCommand(name, command);
        }

        public static void RemoveCommandData(this CommandRegistry commands, CommandName name, Command command)
        {
            commands.Remove(name, command);
        }

        public static void RemoveCommandData(this CommandRegistry commands, CommandName name)
        {
            commands.Remove(name);
        }
    }
}
