/*
 * Exposes a command that attaches a secondary CPT log to a card, and enables it only while the
 * held card is eligible. SetCard stores the card through the private setter, which raises the
 * can-execute notification only when eligibility actually flips. Execute asks the page to show the
 * CPT import selector and assigns whatever it returns as the card's secondary log.
 */
using CardCommand = CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.CommandBase;
using IArgusPage = OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO;
using OutputLog = DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;
using ICptFileSelectorViewModel = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH;
using Fennoro.Kernel;
using Fennoro.Log.Data;
using System;
using System.Runtime.CompilerServices;


namespace Fennoro.Argus.Common.Commands.CardCommands {
    public class SecondaryCptCommand : CardCommand {
        private readonly IArgusPage Page;
        private OutputLog Card;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SecondaryCptCommand(IArgusPage page) {
            RecoverableExceptionLogger.LogAllExceptions();
            // Execute dereferences Page without its own check, so a null page is rejected up
            // front.
            if (page == null) {
                throw new ArgumentNullException();
            }
            Page = page;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SecondaryCptCommand SetCard(OutputLog card) {
            SetCardPrivateSetter(card);
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public OutputLog GetCardPrivateGetter() {
            return Card;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetCardPrivateSetter(OutputLog card) {
            // Compares the old enabled state with the new card's eligibility before Card is
            // replaced, because CanExecute reads Card; for example, going from a null card (false)
            // to an eligible card (true) sets changed and notifies, while eligible to eligible
            // does not.
            bool changed = CanExecute ? !CanAttachSecondaryCpt(card) : CanAttachSecondaryCpt(card);
            Card = card;
            if (changed) {
                OnCanExecuteChanged();
            }
        }

        public override bool CanExecute {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return CanAttachSecondaryCpt(Card);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CanAttachSecondaryCpt(OutputLog log) {
            // Eligible only for a non-null card whose type is not Cpt, CptGregg or Pelraro and whose
            // general type is indexed by depth; a null card disables the command.
            return log != null && log.LogType != LogType.Cpt && log.LogType != LogType.CptGregg && log.LogType != LogType.Pelraro && log.LogTypeGeneral.NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC() == ColumnType.Depth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Execute() {
            // Guards direct calls, so a null or ineligible card is never dereferenced below.
            if (!CanExecute) {
                return;
            }
            ICptFileSelectorViewModel selector = Page.ShowImportCpt();
            // A null selector leaves the card's existing secondary log untouched.
            if (selector != null) {
                Card.SecondaryLog = selector;
            }
        }
    }
}
