using System;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;

namespace Fennoro.Apps.DisplayLog.Results.Graphs {
    /// <summary>
    /// The multi-log view's add button: the response-graph loader picks the files (response tests,
    /// or the pre/post tests of MIP logs) and every graph it returns is added to Logs (the
    /// multi-log graph's logs; null while no graph is set, which disables the command).
    /// </summary>
    public class AddLogCommand : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM {
        private readonly NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.JAMJKMFOOIJLBFAHIMMLCCEPCPNICGHAFENJ loader;
        private GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> logs;

        public AddLogCommand(NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.JAMJKMFOOIJLBFAHIMMLCCEPCPNICGHAFENJ loader) {
            if (loader == null) { throw new ArgumentNullException(); }
            this.loader = loader;
        }

        public GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> Logs {
            get { return logs; }
            set {
                if (value == logs) { return; }
                logs = value;
                OnCanExecuteChanged();
            }
        }

        public override bool CanExecute { get { return logs != null; } }

        public override string Caption { get { return "Add..."; } }

        public override void Execute() {
            if (!CanExecute) { return; }
            // Null: the dialog was cancelled or the load stopped after a bad file.
            var graphs = loader.CLHECCBNPKLBJIMPMCDGAEECOKHLJHLNOCOE();
            if (graphs == null) { return; }
            foreach (var graph in graphs) {
                // The loader hands back a graph already shown when its data matches, and the
                // collection takes only logs that fit the ones it holds.
                if (!logs.Contains(graph) && logs.LogIsCompatible(graph)) {
                    logs.Add(graph);
                }
            }
        }
    }
}
