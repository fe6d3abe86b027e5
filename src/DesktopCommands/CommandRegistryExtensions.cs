/*
 * Adds convenience operations on top of ICommandRegistry: replacing a name's commands with one
 * command, removing a command without knowing its name, and filtering by command, with visibility
 * filters built on IsVisible. All filtering is lazy LINQ over the registry's read-only views, so
 * results reflect the registry at the moment they are enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fennoro.Mvp.Command;
using ICommand = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;
namespace DesktopCommands
{
    public static class CommandRegistryExtensions
    {
        public static void SetCommand(this ICommandRegistry jd, CommandName name, ICommand cmd)
        {
            // This is checked first because SetCommands clears the existing commands before
            // adding. A null reaching it would empty the name and only then throw.
            if (cmd == null)
            {
                throw new ArgumentNullException();
            }
            jd.SetCommands(name, Enumerable.Repeat(cmd, 1));
        }

        public static IList<ICommand> Remove(this ICommandRegistry jd, ICommand cmd)
        {
            // For an unregistered command, GetCommandName yields None. Since None is never a key,
            // Remove then returns the empty list and changes nothing.
            return jd.Remove(jd.GetCommandName(cmd), cmd);
        }

        public static IEnumerable<ICommand> GetCommands(this ICommandRegistry jd, CommandName name, Func<ICommand, bool> predicate)
        {
            return jd.GetCommands(name).Where(predicate);
        }
        public static IEnumerable<ICommand> GetVisibleCommands(this ICommandRegistry jd, CommandName name)
        {
            return jd.GetCommands(name, delegate (ICommand c)
            {
                return c.IsVisible;
            });
        }
        public static IEnumerable<KeyValuePair<CommandName, IEnumerable<ICommand>>> GetCommands(this ICommandRegistry jd, Func<CommandName, bool> namePredicate, Func<ICommand, bool> commandPredicate)
        {
            // Names whose commands all fail commandPredicate are left out. Any calls the predicate
            // until the first match, and the predicate runs again on every element when the caller
            // enumerates that group.
            return 

                from kvp in jd.GetCommands(namePredicate)
                select new KeyValuePair<CommandName, IEnumerable<ICommand>>(kvp.Key, kvp.Value.Where(commandPredicate))
                  into kvp
                  where kvp.Value.Any<ICommand>()
                  select kvp;
        }
        public static IEnumerable<KeyValuePair<CommandName, IEnumerable<ICommand>>> GetVisibleCommands(this ICommandRegistry jd, Func<CommandName, bool> namePredicate)
        {
            return jd.GetCommands(namePredicate, (ICommand c) => c.IsVisible);
        }
    }
}
