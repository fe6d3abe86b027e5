using System;
using System.Linq;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// Context-menu entry of a MIP log in a multi-log graph that holds more logs: edits the MIP
    /// detector names starting from this log's and writes them to every MIP log of the graph.
    /// </summary>
    public class AGIHBDJBOLPMNLJKOHGAOCLHBBJKFBBHLHGF : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO multiLog;
        private DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log;

        public AGIHBDJBOLPMNLJKOHGAOCLHBBJKFBBHLHGF HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO logs, DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG element)
        {
            if (multiLog != null)
            {
                throw new InvalidOperationException();
            }
            if (logs == null || element == null)
            {
                throw new ArgumentNullException();
            }
            multiLog = logs;
            log = element;
            return this;
        }

        public override string Caption
        {
            get { return string.Format("MIP Detectors ({0})...", log == null ? "" : log.Name); }
        }

        public override bool CanExecute
        {
            get { return log is IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD; }
        }

        public override void Execute()
        {
            if (CanExecute)
            {
                EVDENIA.DetectorsDialog.Show(new[] { log }.Concat(multiLog.Logs.Where(l => !ReferenceEquals(l, log))).ToList());
            }
        }
    }
}
