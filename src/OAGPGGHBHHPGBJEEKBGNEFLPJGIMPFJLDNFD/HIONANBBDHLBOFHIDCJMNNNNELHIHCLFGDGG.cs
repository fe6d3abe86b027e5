/*
 * Runs a command that shows a graph form for the current log, with the form taking this object's
 * owner. The command can run only when the log can be converted to the richer log type and has a
 * non-null DissipationLog. The constructor chains two conversions off the Log property. The first
 * turns Log into that richer type, and the second turns the result into a bool. Changes to that
 * bool are re-raised as CanExecuteChanged, and setting Log raises LogChanged.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System;
using System.Linq.Expressions;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    public class HIONANBBDHLBOFHIDCJMNNNNELHIHCLFGDGG : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.CFEHOHLDNBGDEMJEHAEHHGMLCLKLLJOCOGGI
    {
        /// <summary>
        /// Owner passed to ShowForm when the command runs; the constructor rejects null, so this is
        /// never null.
        /// </summary>
        private readonly GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN _owner;
        /// <summary>
        /// Bool derived from Log in the constructor; its ValueChanged event drives
        /// CanExecuteChanged.
        /// </summary>
        private readonly KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> _canExecute;
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH _log;

        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH Log
        {
            [MethodImpl(MethodImplOptions.NoInlining)] get => _log;
            [MethodImpl(MethodImplOptions.NoInlining)] set
            {
                // Assigning the same value returns early, so LogChanged fires only on an actual
                // change.
                if (value == _log)
                {
                    return;
                }
                _log = value;
                OnLogChanged();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HIONANBBDHLBOFHIDCJMNNNNELHIHCLFGDGG(GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN a, KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC b)
        {
            // Only the owner is checked here; b goes straight into both conversion chains.
            if (a == null)
            {
                throw new ArgumentNullException();
            }
            _owner = a;
            // First stage converts Log with "as", so a log of any other type becomes null instead
            // of throwing.
            KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC> x =
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC>, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC>(
                    KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC>(b)
                        .From<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>(() => Log)
                        .WithConversion((IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH log) => log as IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC));
            // Second stage yields true only when the converted log and its DissipationLog are both
            // non-null. For example, a log of the right type whose DissipationLog is null gives
            // false. AttachCanExecuteHandler is passed together with the built value.
            _canExecute = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>>(
                KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC, bool>(
                    KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<bool>(b)
                        .From<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC>((KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC>)x)
                        .WithConversion((IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC y) => y != null && y.DissipationLog != null)),
                AttachCanExecuteHandler);
        }

        /// <summary>
        /// Subscribing here lets later changes to the derived bool reach listeners of
        /// CanExecuteChanged.
        /// </summary>
        private void AttachCanExecuteHandler(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> bv)
        {
            bv.ValueChanged += OnCanExecuteValueChanged;
        }

        public override bool CanExecute
        {
            // Reads the derived bool rather than re-checking _log.
            [MethodImpl(MethodImplOptions.NoInlining)] get => _canExecute.Value;
        }

        private void OnCanExecuteValueChanged(object a, EventArgs b)
        {
            OnCanExecuteChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Execute()
        {
            // The cast on the next line relies on this guard, since CanExecute is true only for a
            // non-null converted log with a DissipationLog.
            if (!CanExecute)
            {
                return;
            }
            (_log as IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC).DissipationLogGraph.ShowForm(_owner);
        }

        public event EventHandler LogChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnLogChanged() => LogChanged?.Invoke(this, EventArgs.Empty);
    }
}
