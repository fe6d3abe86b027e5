using System;
using System.Collections.Generic;
using Fennoro.Mvp.Command;
using ICommand = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO;

namespace DesktopCommands
{
    /// <summary>
    /// The commands registered under each command name, in order, and the one name each command
    /// is registered under (<see cref="CommandRegistry"/>).
    /// </summary>
    public interface ICommandRegistry
    {
        IList<ICommand> GetCommands(CommandName name);

        IEnumerable<KeyValuePair<CommandName, IList<ICommand>>> GetCommands(Func<CommandName, bool> predicate);

        IList<ICommand> AddCommand(CommandName name, ICommand command);

        void SetCommands(CommandName name, IEnumerable<ICommand> commands);

        IList<ICommand> Remove(CommandName name, ICommand command);

        void Remove(CommandName name);

        CommandName GetCommandName(ICommand command);
    }
}
