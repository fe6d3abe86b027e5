using System;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// The add-logs button of a multi-log view: opens the add-logs dialog of its add-logs
    /// presenter, enabled while that presenter has a multi-log to fill.
    /// </summary>
    public class AHGPDFFBBLIBHDLPNNBHEEMPDOKCCAOBNCBG : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.CommandBase
    {
        private JIGBPENCCAMBMLJEEMBIEKBALJHGLBKKDGBH addLogs;

        public AHGPDFFBBLIBHDLPNNBHEEMPDOKCCAOBNCBG HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(JIGBPENCCAMBMLJEEMBIEKBALJHGLBKKDGBH addLogsPresenter)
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

        public JIGBPENCCAMBMLJEEMBIEKBALJHGLBKKDGBH AddLogsPresenter
        {
            get { return addLogs; }
        }

        public override bool CanExecute
        {
            get { return addLogs != null && addLogs.MultiLog != null; }
        }

        public override void Execute()
        {
            if (CanExecute)
            {
                addLogs.AddLogs();
            }
        }
    }
}
