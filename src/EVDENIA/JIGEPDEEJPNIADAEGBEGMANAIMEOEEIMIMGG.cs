/*
 * Opens the detectors dialog for every MIP log of a multi-log.
 * CGHOONAADOOLEPGIGGALBGOOOIFMGBKLAEPC sets the multi-log and moves the ItemsChanged subscription
 * from the old log collection to the new one. As a result, adding or removing logs re-evaluates
 * whether the command is enabled.
 */
using System.Linq;

namespace EVDENIA
{
    /// <summary>
    /// Tools > MIP detectors for the logs of a multi-log view (overlay, cross-section): enabled
    /// while the multi-log holds MIP logs, and edits their detectors together.
    /// </summary>
    public class JIGEPDEEJPNIADAEGBEGMANAIMEOEEIMIMGG : DOPCIOFINJIAOGIGDPAEGLCBEEDDFIBNNDKH
    {
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO multiLog;

        public void CGHOONAADOOLEPGIGGALBGOOOIFMGBKLAEPC(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO value)
        {
            // Unsubscribing first keeps a replaced multi-log from still raising notices on this
            // command.
            if (multiLog != null)
            {
                multiLog.Logs.ItemsChanged -= OnLogsChanged;
            }
            multiLog = value;
            if (multiLog != null)
            {
                multiLog.Logs.ItemsChanged += OnLogsChanged;
            }
            // The notice is raised on every call, even when the same multi-log or null is passed
            // again.
            OnCanExecuteChanged();
        }

        private void OnLogsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnCanExecuteChanged();
        }

        public override bool CanExecute
        {
            // The type test decides the state: a multi-log that holds only other log kinds leaves
            // the command disabled, and so does an empty one.
            get { return multiLog != null && multiLog.Logs.OfType<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD>().Any(); }
        }

        public override void Execute()
        {
            if (CanExecute)
            {
                // ToList copies the matching logs, so the dialog gets a fixed list even if the
                // collection changes later.
                DetectorsDialog.Show(multiLog.Logs.Where(l => l is IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD).ToList());
            }
        }
    }
}
