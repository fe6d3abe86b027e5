/*
 * Adds the logs reported by the logs service to a bound collection, skipping any already in it.
 * The Logs setter moves the change subscription from the old collection to the new one, so
 * CanExecute is re-checked whenever items change or the collection is replaced. Execute does
 * nothing while CanExecute is false or the service returns null.
 */
namespace LogTool.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Linq;
    using LogTool.Resources;
    using LogTool.Mvvm;
    using LogTool.Services;
    using LogTool.Model;

    public class CommandSetActiveLogs : DelegateCommand
    {
        private readonly ILogsService logsService;
        private ObservableCollection<LogFile> logs;

        public CommandSetActiveLogs(ILogsService service)
        {
            Runtime.Startup.Initialize();
            if (service == null)
            {
                throw new System.ArgumentNullException();
            }
            logsService = service;
        }

        public ObservableCollection<LogFile> Logs
        {
            get
            {
                return logs;
            }
            set
            {
                // Unsubscribing first keeps a replaced collection from still raising
                // CanExecuteChanged on this command.
                if (logs != null)
                {
                    logs.ItemsChanged -= OnLogsItemsChanged;
                }

                logs = value;

                if (logs != null)
                {
                    logs.ItemsChanged += OnLogsItemsChanged;
                }

                OnCanExecuteChanged();
            }
        }

        private void OnLogsItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnCanExecuteChanged();
        }

        public override bool CanExecute
        {
            get
            {
                // Enabled only for a non-null collection holding fewer than ten logs: with 9 logs
                // it is enabled, with 10 it is not.
                return Logs != null && Logs.Count < 10;
            }
        }

        public override string Caption => Strings.Get(28746);

        public override void Execute()
        {
            if (!CanExecute)
            {
                return;
            }

            List<LogFile> activeLogs = logsService.GetActiveLogs();

            if (activeLogs == null)
            {
                return;
            }

            // Except yields each active log not already in Logs by LogFile equality, and also
            // drops repeats within the service's list.
            foreach (var log in activeLogs.Except(Logs))
            {
                Logs.Add(log);
            }
        }
    }
}
