namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    using System;

    /// <summary>
    /// A command in the application.
    /// </summary>
    public interface IAppCommand
    {
        /// <summary>
        /// Executes the command.
        /// </summary>
        void Execute();

        /// <summary>
        /// Gets a value indicating if the command can currently be executed.
        /// </summary>
        bool CanExecute { get; }

        /// <summary>
        /// Raised to notify handlers that the value of the CanExecute property
        /// has changed.
        /// </summary>
        event EventHandler CanExecuteChanged;
    }
}
