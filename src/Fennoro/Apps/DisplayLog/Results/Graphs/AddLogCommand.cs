using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;

namespace Fennoro.Apps.DisplayLog.Results.Graphs {
    /// <summary>
    /// The multi-log view's add button: picks MIP response files and adds each one's response
    /// graph to Logs (the multi-log graph's logs; null while no graph is set, which disables it).
    /// </summary>
    public class AddLogCommand : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM {
        private readonly Func<string, OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON> responseFactory;
        private readonly Func<OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON, LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> graphFactory;
        private GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> logs;

        public AddLogCommand(Func<string, OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON> responseFactory, Func<OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON, LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> graphFactory) {
            if (responseFactory == null || graphFactory == null) { throw new ArgumentNullException(); }
            this.responseFactory = responseFactory;
            this.graphFactory = graphFactory;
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
            using (var dialog = new OpenFileDialog()) {
                dialog.Multiselect = true;
                dialog.Filter = "MIP response (*response.xml)|*response.xml|All files (*.*)|*.*";
                if (dialog.ShowDialog() != DialogResult.OK) { return; }
                var failed = Add(dialog.FileNames);
                if (failed.Count > 0) {
                    MessageBox.Show(string.Join(Environment.NewLine, failed), Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Opens each file as a response test and adds its response graph to Logs. A file that
        /// does not load, or whose log does not fit the logs already there, is left out; their
        /// names are returned.
        /// </summary>
        public IList<string> Add(IEnumerable<string> files) {
            var failed = new List<string>();
            foreach (string file in files) {
                LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ log;
                try {
                    log = graphFactory(responseFactory(file));
                } catch (Exception) {
                    failed.Add(file);
                    continue;
                }
                if (logs.LogIsCompatible(log)) {
                    logs.Add(log);
                } else {
                    failed.Add(file);
                }
            }
            return failed;
        }
    }
}
