using System;

// ReSharper disable OperatorCanBeConvertedToNullCoalescingOperator
// ReSharper disable ConditionIsAlwaysTrueOrFalse
namespace Excel.Commands
{
    /// <summary>
    /// Класс, инкапсулирующий команду, которая добавляет лог
    /// </summary>
    public class AddLog_ProgressReportToLogsCommand :
        Mvvm.CommandBase,
        IAddLogCommand,
        Mvvm.IRaisableCommand
    {
        /// <summary>
        /// Инициализировался ли экземпляр команды или нет
        /// (для того, чтобы не допустить случая,
        /// когда явно, то есть с помощью конструктора, не передан экземпляр владельца
        /// И при этом метод Initialize вызывают несколько раз)
        /// </summary>
        private bool _isInitialized;
        
        /// <summary>
        /// Владелец логов
        /// </summary>
        private Reports.ProgressReport _owner;

        /// <summary>
        /// Лог, который нужно добавить
        /// </summary>
        private Logs.LogRecord _log;

        /// <summary>
        /// Установка владельца
        /// </summary>
        public IAddLogCommand Initialize(Reports.ProgressReport progressReport)
        {
            // Если уже был инициализирован, то по смыслу задачи
            // такого быть не должно
            if (_isInitialized) 
                throw new InvalidOperationException();

            // Если владелец не указан, то действия команды лишены смысла
            if (progressReport == null) 
                throw new ArgumentNullException();

            // The flag is set only after both checks pass, so a rejected call leaves the command
            // uninitialized and Initialize may be tried again.
            _isInitialized = true;
            _owner = progressReport;

            // Нужно, чтобы CanExecute проверялся каждый раз при изменении
            // информации о возможности добавления логов
            _owner.CanAddLogsChanged += OnOwnerAbilityRewatched;
            
            // Returning the interface lets creation and initialization be chained in one
            // expression.
            return this;
        }

        /// <summary>
        /// Лог, который нужно добавить
        /// </summary>
        public Logs.LogRecord Log
        {
            // Log and CanExecute use _owner, so they must not be touched before Initialize;
            // otherwise _owner is null.
            get { return _log; }

            set
            {
                // ReSharper disable ConditionIsAlwaysTrueOrFalse
                var raiseEvent = (CanExecute) ? !IsLogValid(value) : IsLogValid(value);


                // The event is decided before the field changes: CanExecute reads the old log,
                // IsLogValid reads the new one, and only a change in the result raises it.
                _log = value;

                if (raiseEvent)
                    OnCanExecuteChanged();
            }
        }

        public override void Execute()
        {
            // Checked again here because the owner may stop accepting logs between the UI query
            // and the call.
            if (CanExecute)
                _owner.AddLog(_log);
        }

        /// <summary>
        /// Depends on both the log and the owner's current state, so it can change without Log
        /// being set; the CanAddLogsChanged subscription covers that case.
        /// </summary>
        public override bool CanExecute => IsLogValid(_log);


        /// <summary>
        /// Проверка возможности добавления лога
        /// </summary>
        private bool IsLogValid(Logs.LogRecord log) => 
        (log != null) && 
            // Владелец сообщает, можно ли сейчас добавлять логи
            _owner.CanAddLogs();


        /// <summary>
        /// Объявление возможности выполнения команды
        /// </summary>
        private void OnOwnerAbilityRewatched(object sender, EventArgs e)
        {
            // The owner's ability changed, so the UI must query CanExecute again.
            OnCanExecuteChanged();
        }
    }
}
