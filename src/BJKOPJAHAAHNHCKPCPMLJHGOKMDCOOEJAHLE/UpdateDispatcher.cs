using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE
{
    /// <summary>
    /// Runs work on the thread that created it (the UI thread). Invoke runs the action there and
    /// waits; BeginInvoke queues it and returns. While suspended, queued actions are held and run,
    /// in order, when the last Resume comes.
    /// </summary>
    public class UpdateDispatcher : IUpdateDispatcher
    {
        private readonly SynchronizationContext context;
        private readonly int threadId;
        private readonly TerminalML.Utils.SuspendCounter suspendCounter = new TerminalML.Utils.SuspendCounter();
        private readonly List<Action> held = new List<Action>();

        public UpdateDispatcher()
        {
            context = SynchronizationContext.Current ?? new WindowsFormsSynchronizationContext();
            threadId = Thread.CurrentThread.ManagedThreadId;
        }

        public void Suspend()
        {
            suspendCounter.Suspend();
        }

        public void Resume()
        {
            suspendCounter.Resume();
            if (suspendCounter.IsSuspended())
            {
                return;
            }
            Action[] actions;
            lock (held)
            {
                actions = held.ToArray();
                held.Clear();
            }
            foreach (Action action in actions)
            {
                BeginInvoke(action);
            }
        }

        public bool IsSuspended()
        {
            return suspendCounter.IsSuspended();
        }

        public void Invoke(Action action)
        {
            if (Thread.CurrentThread.ManagedThreadId == threadId)
            {
                action();
            }
            else
            {
                context.Send(state => action(), null);
            }
        }

        public void BeginInvoke(Action action)
        {
            if (IsSuspended())
            {
                lock (held)
                {
                    held.Add(action);
                }
                return;
            }
            context.Post(state => action(), null);
        }
    }
}
