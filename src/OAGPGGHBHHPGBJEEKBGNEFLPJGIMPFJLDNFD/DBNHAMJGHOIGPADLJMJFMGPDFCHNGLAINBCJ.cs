/*
 * Implements a command that shows a given window whose Title and DisplayText follow a current log
 * object of type T. The constructor builds three To/From/WithConversion chains on the supplied
 * binder: the Title from the log's Name with a fixed prefix, the DisplayText from the text
 * selector applied to the log, and a bool that is true only when a log is set and its selected
 * text is non-empty. Changes of that bool are forwarded to the command's can-execute notification.
 * Execute shows the window only while that bool holds. Log is set through its property or through
 * the chaining method.
 */
using System;
using System.Linq.Expressions;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    public class DBNHAMJGHOIGPADLJMJFMGPDFCHNGLAINBCJ<T> : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.CFEHOHLDNBGDEMJEHAEHHGMLCLKLLJOCOGGI where T : class
    {
        public DBNHAMJGHOIGPADLJMJFMGPDFCHNGLAINBCJ(GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP window, KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC binder, Func<T, string> getTimInfText)
        {
            if (window == null)
            {
                // Thrown before any chain is built, so a null window never reaches the binder.
                throw new ArgumentNullException();
            }
            var windowBinder = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP>(window, binder);
            const string titlePath = nameof(GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP.Title);
            var titleConverterBinder = ParameterExpression.Parameter(typeof(GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP));
            var nameProperty = typeof(DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG).GetProperty(nameof(DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG.Name));
            // The title source reads Name on the current Log through a constant expression on
            // this, so it follows later Log changes; for example, a log whose Name is "Report"
            // gives the title "加入Report".
            var titledWindowBinder = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP, string, string>(windowBinder
                    .To<string>(Expression.Lambda<Func<GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP, string>>(Expression.Property(titleConverterBinder, titlePath), titleConverterBinder))
                    .From(Expression.Lambda<Func<string>>(Expression.Property(Expression.Property(Expression.Constant(this, typeof(DBNHAMJGHOIGPADLJMJFMGPDFCHNGLAINBCJ<T>)), nameof(Log)), nameProperty)))
                    .WithConversion(name => string.Format("加入{0}", name))), binder);
            const string logPath = nameof(GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP.DisplayText);
            var logConvertBinder = ParameterExpression.Parameter(typeof(GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP));
            // A null Log gives a null DisplayText and does not call the selector.
            logWindow = KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP, T, string>(titledWindowBinder
                    .To<string>(Expression.Lambda<Func<GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP, string>>(Expression.Property(logConvertBinder, logPath), logConvertBinder))
                    .From<T>(() => Log)
                    .WithConversion(log => log == null ? null : textSelector(log)));
            // The lambdas above read this field when they are invoked, not when they are created,
            // so they use the value assigned here.
            textSelector = getTimInfText;
            // For example, a log whose selected text is "" gives false, and Execute then does
            // nothing; the handler attached to ValueChanged forwards each change of the bool to
            // OnCanExecuteChanged.
            canExecute = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>, T, bool>(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<bool>(binder)
                    .From<T>(() => Log)
                    .WithConversion(log => log != null && !string.IsNullOrEmpty(textSelector(log)))),
                value => value.ValueChanged += (sender, args) => OnCanExecuteChanged());
        }

        /// <summary>
        /// Returns the same instance so the call can be chained after construction.
        /// </summary>
        public DBNHAMJGHOIGPADLJMJFMGPDFCHNGLAINBCJ<T> HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(T log)
        {
            // Goes through the setter, so LogChanged fires only when a different instance is
            // assigned.
            Log = log;
            return this;
        }

        public T Log
        {
            get
            {
                return this.currentLog;
            }
            set
            {
                // Because T is constrained to class, this compares references; assigning the same
                // instance again raises no LogChanged.
                if (this.currentLog == value)
                {
                    return;
                }
                this.currentLog = value;
                OnLogChanged();
            }
        }

        private T currentLog;

        public event EventHandler LogChanged;

        protected virtual void OnLogChanged()
        {
            if (LogChanged != null)
            {
                LogChanged(this, EventArgs.Empty);
            }
        }

        public override bool CanExecute
        {
            get
            {
                // Returns the bound bool as it stands; nothing is recomputed here.
                return canExecute.Value;
            }
        }

        public override void Execute()
        {
            // Checked again here, so a direct call with no log or with empty selected text shows
            // nothing.
            if (CanExecute)
            {
                logWindow.Show();
            }
        }

        private readonly GARRARIX.IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP logWindow;

        private readonly Func<T, string> textSelector;

        /// <summary>
        /// Holds the bool built in the constructor from Log and textSelector; its changes drive
        /// OnCanExecuteChanged.
        /// </summary>
        private readonly KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> canExecute;
    }
}
