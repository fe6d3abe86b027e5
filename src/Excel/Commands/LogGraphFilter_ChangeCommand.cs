using System;

//ReSharper disable ConditionIsAlwaysTrueOrFalse
namespace Excel.Commands
{
    /// <summary>
    /// Класс, инкапсулирующий команду, которая задаёт фильтру лог для графика
    /// </summary>
    public class LogGraphFilter_ChangeCommand :
        Mvvm.CommandBase,
        ILogGraphFilterChangeCommand,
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
        private Reports.LogGraphFilter _owner;

        /// <summary>
        /// Лог, который нужно установить в фильтр
        /// </summary>
        private Logs.LogRecord _log;


        /// <summary>
        /// Установка владельца
        /// </summary>
        public ILogGraphFilterChangeCommand Initialize(Reports.LogGraphFilter owner)
        {
            // Если уже был инициализирован, то по смыслу задачи
            // такого быть не должно
            if (_isInitialized) throw new InvalidOperationException();

            // Если владелец не указан, то действия команды лишены смысла
            if (owner == null) throw new ArgumentNullException();

            // The flag is set only after both checks pass, so a failed call can be repeated.
            _isInitialized = true;
            _owner = owner;
            return this;
        }

        /// <summary>
        /// Лог, который нужно установить в фильтр
        /// </summary>
        public Logs.LogRecord Log
        {
            get { return _log; }

            // Only null versus non-null matters here: replacing one non-null log with another
            // raises no event.
            set
            {
                // ReSharper disable once ConditionIsAlwaysTrueOrFalse
                var raiseEvent = (CanExecute) ? (value == null) : (value != null);
                
                _log = value;
                
                if (raiseEvent)
                    OnCanExecuteChanged();
            }
        }


        /// <summary>
        /// Может ли команда выполниться
        /// </summary>
        public override bool CanExecute => (_log != null);

        /// <summary>
        /// Реализация команды
        /// </summary>
        public override void Execute()
        {
            // The guard keeps a null log from ever being written to the filter's LogGraph.
            if (CanExecute)
                _owner.LogGraph = _log;
        }
    }
}
