/*
 * Base for commands that act on one graph presenter. Subclasses decide which presenters they serve
 * and what Run does. The base keeps the target and listens to its ContentVisibleChanged. It
 * enables the command only while the target is non-null, has visible content and is served.
 * Execute checks that again and runs on the stored target.
 */
using System;

namespace EVDENIA
{
    /// <summary>
    /// Base of the Graph > Default layouts commands that act on a graph presenter: the target is
    /// set once (HIMLIMOO…) and may be moved to the active presenter (MHMHLADM…); the command is
    /// enabled while its target shows content and is of a kind it serves.
    /// </summary>
    public abstract class PresenterLayoutCommand : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        private OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO target;

        public OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO Target
        {
            get { return target; }
        }

        public void MHMHLADMMBBFHOGIMBKABFOBONCDLPJJGJGM(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO value)
        {
            // The old and new enabled states are compared before the field is replaced, using
            // IsTarget on the new value. For example, moving from one hidden presenter to another
            // hidden one raises no notice.
            bool changed = CanExecute != IsTarget(value);
            if (target != null)
            {
                // The old target is unsubscribed so it can no longer raise notices on this
                // command.
                target.ContentVisibleChanged -= OnContentVisibleChanged;
            }
            target = value;
            if (target != null)
            {
                target.ContentVisibleChanged += OnContentVisibleChanged;
            }
            if (changed)
            {
                OnCanExecuteChanged();
            }
        }

        private void OnContentVisibleChanged(object sender, EventArgs e)
        {
            // Every visibility change raises the notice, without checking whether CanExecute
            // really changed.
            OnCanExecuteChanged();
        }

        public override bool CanExecute
        {
            get { return IsTarget(target); }
        }

        private bool IsTarget(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            // Serves is reached only for a non-null presenter whose content is visible, so
            // subclasses need not test for null.
            return presenter != null && presenter.ContentVisible && Serves(presenter);
        }

        protected abstract bool Serves(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter);

        protected abstract void Run(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter);

        public override void Execute()
        {
            if (CanExecute)
            {
                Run(target);
            }
        }

        /// <summary>
        /// The result is null both for presenters that are not the single-log kind and for
        /// single-log presenters without a log graph, so callers test only one value.
        /// </summary>
        protected static IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH LogGraphOf(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO presenter)
        {
            OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.OFBBNIMNKJIMEIMFABHALEEOGCCFKONABDBK single = presenter as OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.OFBBNIMNKJIMEIMFABHALEEOGCCFKONABDBK;
            return single == null ? null : single.LogGraph;
        }
    }
}
