/*
 * Keeps an ordered list of commands for each CommandName, plus a reverse map from each command to
 * the single name it is registered under, so a command can belong to at most one name. Every write
 * goes through GetOrCreateCommandList, which rejects None and undefined enum values, and then
 * through AddToCommandList, which keeps both maps in step. Removals also update both maps. Readers
 * get read-only wrappers over the live lists rather than copies, so a list handed out earlier
 * shows later additions and removals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Fennoro;
using Fennoro.Mvp.Command;
using ICommand = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;
namespace DesktopCommands
{
    public class CommandRegistry : ICommandRegistry
    {
        /// <summary>
        /// Holds each name's commands in insertion order. A name only gets an entry through
        /// GetOrCreateCommandList, so CommandName.None never appears as a key.
        /// </summary>
        private readonly Dictionary<CommandName, List<ICommand>> commandLists = new Dictionary<CommandName, List<ICommand>>();
        /// <summary>
        /// Reverse index that enforces one name per command and answers GetCommandName. It holds
        /// exactly the commands found in commandLists, because every add and remove path touches
        /// both maps.
        /// </summary>
        private readonly Dictionary<ICommand, CommandName> commandNames = new Dictionary<ICommand, CommandName>();
        /// <summary>
        /// Shared empty result for names with no entry, so looking up an unknown name allocates
        /// nothing.
        /// </summary>
        private static readonly IList<ICommand> EmptyCommandList = new List<ICommand>().AsReadOnly();

        public IList<ICommand> GetCommands(CommandName name)
        {
            List<ICommand> value;
            if (!this.commandLists.TryGetValue(name, out value))
            {
                return CommandRegistry.EmptyCommandList;
            }
            return value.AsReadOnly();
        }

        /// <summary>
        /// Filtering is deferred, so the predicate runs during enumeration. Changing the registry
        /// while a caller enumerates the result invalidates the underlying dictionary enumerator.
        /// </summary>
        public IEnumerable<KeyValuePair<CommandName, IList<ICommand>>> GetCommands(Func<CommandName, bool> predicate)
        {
            return this.commandLists
                .Where(kvp => predicate(kvp.Key))
                .Select(kvp => new KeyValuePair<CommandName, IList<ICommand>>(kvp.Key, kvp.Value.AsReadOnly()));
        }

        public IList<ICommand> AddCommand(CommandName name, ICommand command)
        {
            // The name is validated here, before the command's null check. So AddCommand with a
            // valid name and a null command leaves an empty list registered for that name before
            // it throws.
            List<ICommand> list = this.GetOrCreateCommandList(name);
            this.AddToCommandList(name, list, command);
            return list.AsReadOnly();
        }

        private List<ICommand> GetOrCreateCommandList(CommandName name)
        {
            // An integer cast to CommandName that matches no defined member fails the GetValues
            // check and throws, just as None does.
            if (name == CommandName.None || !(from CommandName e in System.Enum.GetValues(typeof(CommandName))
                                              select e).Contains(name))
            {
                throw new InvalidEnumArgumentException();
            }
            List<ICommand> list;
            if (!this.commandLists.TryGetValue(name, out list))
            {
                list = new List<ICommand>();
                this.commandLists.Add(name, list);
            }
            return list;
        }

        private void AddToCommandList(CommandName name, List<ICommand> commandList, ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException();
            }
            // Re-adding a command under its own name does nothing, so a list never holds
            // duplicates. Adding it under a different name throws rather than moving it.
            if (this.commandNames.ContainsKey(command))
            {
                if (this.commandNames[command] != name)
                {
                    throw new InvalidOperationException();
                }
                return;
            }
            else
            {
                commandList.Add(command);
                this.commandNames[command] = name;
            }
        }

        public void SetCommands(CommandName name, IEnumerable<ICommand> commands)
        {
            List<ICommand> list = this.GetOrCreateCommandList(name);
            // Names are unregistered before Clear because this loop needs the old contents.
            // Without this step, the dropped commands would still count as registered and could
            // not be added under any other name.
            foreach (ICommand item in list)
            {
                this.commandNames.Remove(item);
            }
            list.Clear();
            // Duplicates within commands collapse to a single entry through AddToCommandList.
            foreach (ICommand command in commands)
            {
                this.AddToCommandList(name, list, command);
            }
        }

        public IList<ICommand> Remove(CommandName name, ICommand command)
        {
            List<ICommand> list;
            if (!this.commandLists.TryGetValue(name, out list))
            {
                return CommandRegistry.EmptyCommandList;
            }
            // A command registered under a different name is not in this list, so neither map
            // changes.
            if (list.Remove(command))
            {
                this.commandNames.Remove(command);
            }
            return list.AsReadOnly();
        }

        public void Remove(CommandName name)
        {
            List<ICommand> list;
            if (!this.commandLists.TryGetValue(name, out list))
            {
                return;
            }
            foreach (ICommand item in list)
            {
                this.commandNames.Remove(item);
            }
            // The whole entry is dropped, so the name no longer appears in predicate-based
            // GetCommands results.
            this.commandLists.Remove(name);
        }

        public CommandName GetCommandName(ICommand command)
        {
            CommandName result;
            if (!this.commandNames.TryGetValue(command, out result))
            {
                // None can stand for "unregistered" because GetOrCreateCommandList never lets None
                // become a real registration.
                return CommandName.None;
            }
            return result;
        }
    }
}
