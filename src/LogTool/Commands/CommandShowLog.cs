/*
 * Shows a log's text in a view built by the injected factory, with the log set through the Log
 * property or the chaining WithLog, which returns this same command. CanExecute and Caption both
 * read the current Log, so they change as soon as a log is set.
 */
namespace LogTool.Commands
{
    using System;
    using LogTool.Model;
    using LogTool.Mvvm;
    using LogTool.Resources;

    public class CommandShowLog : DelegateCommand
    {
        private Log log;
        private readonly Func<ILogView> dialogFactory;

        public Log Log
        {
            get
            {
                return log;
            }
            set
            {
                log = value;
            }
        }

        public CommandShowLog(Func<ILogView> dialogFactory)
        {
            Runtime.Startup.Initialize();
            this.dialogFactory = dialogFactory;
        }

        public CommandShowLog WithLog(Log log)
        {
            Log = log;
            return this;
        }

        public override bool CanExecute
        {
            get
            {
                // A log whose text is null cannot be shown, so the command stays disabled.
                return Log != null && Log.InfText != null;
            }
        }

        public override void Execute()
        {
            if (!CanExecute)
            {
                return;
            }

            // A new view is built on each run and disposed once Show returns.
            using (ILogView view = dialogFactory())
            {
                view.Title = string.Format(Strings.Get(28790), Log.Name);
                view.DisplayText = Log.InfText;
                view.Show();
            }
        }

        public override string Caption
        {
            get
            {
                if (Log == null)
                {
                    // With no log set, the caption falls back to a fixed string that carries no
                    // log name.
                    return Strings.Get(28830);
                }
                return string.Format(Strings.Get(28866), Log.Name);
            }
        }
    }
}
