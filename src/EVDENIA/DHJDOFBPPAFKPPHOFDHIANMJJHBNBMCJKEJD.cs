/*
 * Hands one log to a single-log presenter, which then shows that log. Initialize binds the
 * presenter once. Log is set, and may be set again, for each use of the entry. The command is
 * enabled only while Log is non-null.
 */
using System;

namespace EVDENIA
{
    /// <summary>
    /// Context-menu entry of a multi-log graph: shows the clicked log in the single view. The
    /// presenter points Log at the clicked log before it builds the entry.
    /// </summary>
    public class DHJDOFBPPAFKPPHOFDHIANMJJHBNBMCJKEJD : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.CommandBase
    {
        private OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.OFBBNIMNKJIMEIMFABHALEEOGCCFKONABDBK singlePresenter;
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH log;

        public DHJDOFBPPAFKPPHOFDHIANMJJHBNBMCJKEJD Initialize(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.OFBBNIMNKJIMEIMFABHALEEOGCCFKONABDBK presenter)
        {
            // Like the other one-shot binders, this refuses a second presenter and a null one.
            if (singlePresenter != null)
            {
                throw new InvalidOperationException();
            }
            if (presenter == null)
            {
                throw new ArgumentNullException();
            }
            singlePresenter = presenter;
            return this;
        }

        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH Log
        {
            get { return log; }
            set
            {
                // Only a switch between null and non-null changes CanExecute, so only that raises
                // the notice. For example, null to A or A to null raises it, while A to B raises
                // nothing.
                bool changed = (log == null) != (value == null);
                log = value;
                if (changed)
                {
                    OnCanExecuteChanged();
                }
            }
        }

        public override bool CanExecute
        {
            get { return log != null; }
        }

        public override void Execute()
        {
            // singlePresenter is not null-checked here, so Initialize must have run before a
            // non-null log is executed.
            if (CanExecute)
            {
                singlePresenter.LogGraph = log;
            }
        }
    }
}
