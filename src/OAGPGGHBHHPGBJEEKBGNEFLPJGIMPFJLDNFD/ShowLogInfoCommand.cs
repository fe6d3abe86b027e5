/*
 * A command that shows an info view for the current log object of type T, and is enabled only when
 * that log yields non-empty text. The constructor binds the view's Title to the log's Name and its
 * DisplayText to the text from the supplied getInfText function. It also builds a boolean value
 * from the log, and CanExecute reports that value. Setting Log raises LogChanged only when the
 * reference actually changes. Changes to the boolean value are forwarded through the base
 * OnCanExecuteChanged, and Execute checks CanExecute again before it shows the view.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Linq.Expressions;
namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    public class ShowLogInfoCommand<T> : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.CFEHOHLDNBGDEMJEHAEHHGMLCLKLLJOCOGGI where T : class
    {
        /// <summary>
        /// Shown by Execute, and assigned from the result of the DisplayText binding chain in the
        /// constructor.
        /// </summary>
        private readonly GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP _infoView;

        /// <summary>
        /// Supplies the info text for a non-null log; both GetInfText and HasInfText call it.
        /// </summary>
        private readonly Func<T, string> _getInfText;

        /// <summary>
        /// Source of CanExecute; its value is derived from Log through HasInfText.
        /// </summary>
        private readonly KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> _canExecute;

        private T _log;

        private EventHandler _logChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShowLogInfoCommand(GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP infoView, KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC binder, Func<T, string> getInfText)
        {
            if (infoView == null)
            {
                throw new ArgumentNullException();
            }
            // Two bindings are chained on the same view: first the Title, then DisplayText on the
            // result of the first.
            KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KDEINEKIPILPGKJEGFELKBFLJLBLILOGMKIA<GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP> viewBinding = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP>(infoView, binder);
            ParameterExpression parameterExpression = Expression.Parameter(typeof(GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP), "a");
            // The title is the log's Name in square brackets, so a log named app gives the title
            // [app].
            KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KDEINEKIPILPGKJEGFELKBFLJLBLILOGMKIA<GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP> titledViewBinding = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP>(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP, string, string>(viewBinding.To<string>(Expression.Lambda<Func<GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP, string>>(Expression.Property(parameterExpression, typeof(GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP).GetMethod("get_Title", Array.Empty<Type>())), new ParameterExpression[]
            {
            parameterExpression
            })).From(Expression.Lambda<Func<string>>(Expression.Property(Expression.Property(Expression.Constant(this, typeof(ShowLogInfoCommand<T>)), typeof(ShowLogInfoCommand<T>).GetMethod("get_Log", Array.Empty<Type>())), typeof(DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG).GetMethod("get_Name", Array.Empty<Type>())), new ParameterExpression[0])).WithConversion(new Func<string, string>(name => string.Format("[{0}]", name)))), binder);
            parameterExpression = Expression.Parameter(typeof(GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP), "a");
            // DisplayText reads Log through GetInfText. Log is still null at this point, so any
            // immediate evaluation returns null before it reads _getInfText, which is only
            // assigned below.
            _infoView = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP, T, string>(titledViewBinding.To<string>(Expression.Lambda<Func<GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP, string>>(Expression.Property(parameterExpression, typeof(GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP).GetMethod("get_DisplayText", Array.Empty<Type>())), new ParameterExpression[]
            {
            parameterExpression
            })).From<T>(() => Log).WithConversion(new Func<T, string>(this.GetInfText)));
            this._getInfText = getInfText;
            // The boolean value is built from Log through HasInfText. SubscribeCanExecute is
            // passed along so that the value's ValueChanged reaches this command's change
            // notification.
            this._canExecute = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>>(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>, T, bool>(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<bool>(binder).From<T>(() => Log).WithConversion(new Func<T, bool>(this.HasInfText))), new Action<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>>(this.SubscribeCanExecute));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShowLogInfoCommand<T> WithLog(T log)
        {
            // Returns this, so the log can be set inline when the command is created or reused.
            Log = log;
            return this;
        }

        public T Log
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _log;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // T is constrained to class, so == compares references, and assigning the same
                // object again raises no event.
                if (value == _log)
                {
                    return;
                }
                _log = value;
                OnLogChanged();
            }
        }

        public event EventHandler LogChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler eventHandler = _logChanged;
                EventHandler eventHandler2;
                // Lock-free update: the loop retries until no other thread has replaced the
                // delegate between reading it and swapping in the combined one.
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange<EventHandler>(ref _logChanged, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler eventHandler = _logChanged;
                EventHandler eventHandler2;
                // Same retry loop as add, this time swapping in the delegate with the handler
                // removed.
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange<EventHandler>(ref _logChanged, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnLogChanged()
        {
            // Raises the event with this command as sender; nothing happens when there are no
            // handlers.
            if (_logChanged != null)
            {
                _logChanged(this, EventArgs.Empty);
            }
        }

        public override bool CanExecute
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reflects the bound value, which is true only when the current Log has non-empty
                // info text.
                return _canExecute.Value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Execute()
        {
            // This guard keeps a direct call from showing the view while the command is disabled.
            if (CanExecute)
            {
                _infoView.Show();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetInfText(T log)
        {
            // A null log gives null text without calling the supplied function.
            if (log == null)
            {
                return null;
            }
            return this._getInfText(log);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool HasInfText(T log)
        {
            // An empty string counts as no text, so a log whose function returns "" leaves the
            // command disabled.
            return log != null && !string.IsNullOrEmpty(this._getInfText(log));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SubscribeCanExecute(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> canExecute)
        {
            // Runs once from the constructor's binding setup, so each change of the boolean value
            // reaches OnCanExecuteValueChanged.
            canExecute.ValueChanged += new EventHandler(this.OnCanExecuteValueChanged);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCanExecuteValueChanged(object sender, EventArgs e)
        {
            // Turns each change of the boolean value into this command's own change notification,
            // so listeners re-read CanExecute.
            this.OnCanExecuteChanged();
        }
    }
}
