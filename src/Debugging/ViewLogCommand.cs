/*
 * Opens a graph viewer for the assigned log entry, but only when that entry is a ResponseLog with
 * response data. The constructor chains two bindings: Log is cast to ResponseLog, and that result
 * is turned into the boolean behind CanExecute. Changes to the boolean are passed on as
 * can-execute notifications. Execute copies the log's graphs into the shared response service,
 * then shows the viewer's form.
 */
using System;
using Bindings;
using Commands;
using Logging;
using Services;
using Utilities;

namespace Debugging
{
    public class ViewLogCommand : CommandBase
    {
        private readonly IMipResponseService _responseService;
        private readonly IGraphViewer _viewer;
        private readonly BindableValue<bool> _canExecute;
        private LogEntry _log;

        public ViewLogCommand(IMipResponseService responseService, IGraphViewer viewer, BindingContext context)
        {
            // Only the service and the viewer are checked; context is passed to the bindings
            // unchecked.
            if (responseService == null || viewer == null)
            {
                throw new ArgumentNullException();
            }

            _responseService = responseService;
            _viewer = viewer;

            // The as cast makes any entry that is not a ResponseLog convert to null, so the next
            // binding reports false for it.
            BindableValue<ResponseLog> responseLog = Binding.Create<BindableValue<ResponseLog>, LogEntry, ResponseLog>(
                BindingBuilder.For<ResponseLog>(context)
                    .From<LogEntry>(() => Log)
                    .WithConversion(log => log as ResponseLog));

            // The bool binding is passed to SubscribeCanExecute, so its later changes reach
            // OnCanExecuteChanged.
            _canExecute = Fluent.Tap<BindableValue<bool>>(
                Binding.Create<BindableValue<bool>, ResponseLog, bool>(
                    BindingBuilder.For<bool>(context)
                        .From<ResponseLog>(responseLog)
                        .WithConversion(log => log != null && (log.PreResponseGraph != null || log.PostResponse != null))),
                SubscribeCanExecute);
        }

        public LogEntry Log
        {
            get
            {
                return _log;
            }
            set
            {
                // Assigning the same reference returns early, so LogChanged fires only when the
                // entry actually changes.
                if (value == _log)
                {
                    return;
                }
                _log = value;
                OnLogChanged();
            }
        }

        public event EventHandler LogChanged;

        protected virtual void OnLogChanged()
        {
            if (LogChanged != null)
            {
                LogChanged.Invoke(this, EventArgs.Empty);
            }
        }

        public override bool CanExecute
        {
            get
            {
                return _canExecute.Value;
            }
        }

        public override void Execute()
        {
            // The cast below depends on this guard: when it passes, _log is a non-null
            // ResponseLog.
            if (!CanExecute)
            {
                return;
            }

            ResponseLog responseLog = _log as ResponseLog;
            // Both logs go into the service before Show, so the form opens with this entry's data.
            _responseService.MipResponse.PreLog = responseLog.PreResponseGraph;
            _responseService.MipResponse.PostLog = responseLog.PostResponseGraph;
            _viewer.Form.Show();
        }

        private void SubscribeCanExecute(BindableValue<bool> value)
        {
            value.ValueChanged += new EventHandler(OnCanExecuteValueChanged);
        }

        private void OnCanExecuteValueChanged(object sender, EventArgs e)
        {
            OnCanExecuteChanged();
        }
    }
}
