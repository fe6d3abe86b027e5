using System;

namespace EVDENIA
{
    /// <summary>
    /// "Add to overlay" / "add to cross-section" for the log shown in the single view: hands
    /// Log to the add-logs presenter of the other view. Enabled while a log is set and a
    /// multi-log is there to take it.
    /// </summary>
    public class NJKIDMECGBPKEMLMADNMGJKPIICOAHECECDL : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.CommandBase
    {
        private OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.JIGBPENCCAMBMLJEEMBIEKBALJHGLBKKDGBH addLogs;
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH log;

        public NJKIDMECGBPKEMLMADNMGJKPIICOAHECECDL Initialize(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.JIGBPENCCAMBMLJEEMBIEKBALJHGLBKKDGBH addLogsPresenter)
        {
            if (addLogs != null)
            {
                throw new InvalidOperationException();
            }
            if (addLogsPresenter == null)
            {
                throw new ArgumentNullException();
            }
            addLogs = addLogsPresenter;
            addLogs.MultiLogChanged += (s, e) => OnCanExecuteChanged();
            return this;
        }

        public OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.JIGBPENCCAMBMLJEEMBIEKBALJHGLBKKDGBH AddLogsPresenter
        {
            get { return addLogs; }
        }

        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH Log
        {
            get { return log; }
            set
            {
                bool changed = CanExecute != (value != null && addLogs != null && addLogs.MultiLog != null);
                log = value;
                if (changed)
                {
                    OnCanExecuteChanged();
                }
            }
        }

        public override bool CanExecute
        {
            get { return log != null && addLogs != null && addLogs.MultiLog != null; }
        }

        public override void Execute()
        {
            if (CanExecute)
            {
                addLogs.AddLog(log);
            }
        }
    }
}
