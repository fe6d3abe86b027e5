namespace TerminalML.Utils
{
    using System;

#pragma warning disable SA1401
    /// <summary>
    /// Nesting counter: each Suspend needs a matching Resume, and work counts as suspended while
    /// any are outstanding.
    /// </summary>
    public class SuspendCounter : ISuspendCounter
    {
        private int count;

        public void Suspend()
        {
            count++;
        }

        public void Resume()
        {
            // Resume without a matching Suspend would drive the count negative, so it throws
            // instead.
            if (count == 0)
            {
                throw new InvalidOperationException();
            }

            count--;
        }

        public bool IsSuspended()
        {
            return count > 0;
        }

        /// <summary>
        /// The Resume call runs even if the action throws, so the counter does not stay suspended
        /// after an exception.
        /// </summary>
        public void RunSuspended(
            Action action)
        {
            Suspend();

            try
            {
                action();
            }
            finally
            {
                Resume();
            }
        }

        public void RunIfNotSuspended(
            Action action)
        {
            if (!IsSuspended())
            {
                action();
            }
        }
    }
#pragma warning restore SA1401
}
