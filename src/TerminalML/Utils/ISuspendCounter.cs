namespace TerminalML.Utils
{
    using System;

    /// <summary>
    /// A nesting suspend count, with helpers that run work while suspended or only when not.
    /// </summary>
    public interface ISuspendCounter
    {
        void Suspend();

        void Resume();

        bool IsSuspended();

        void RunSuspended(Action action);

        void RunIfNotSuspended(Action action);
    }
}
