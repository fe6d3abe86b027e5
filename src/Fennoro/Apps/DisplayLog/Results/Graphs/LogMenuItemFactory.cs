/*
 * Builds the context-menu group for a clicked log. The group's caption is the log's name, and it
 * holds one Remove command bound to the Logs collection of the document's MipResponse multi-log.
 * The factory keeps only the document and reads the collection on every CreateFor call, so each
 * new group uses the collection that is current at that moment.
 */
using System;
using GARRARIX;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;

namespace Fennoro.Apps.DisplayLog.Results.Graphs {
    /// <summary>
    /// The context-menu entry of a log clicked on the multi-log graph: a group captioned with the
    /// log's name whose one command removes the log from the document's multi-log view.
    /// </summary>
    public class LogMenuItemFactory {
        private readonly IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN document;

        public LogMenuItemFactory(IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN document) {
            if (document == null) { throw new ArgumentNullException(); }
            this.document = document;
        }

        public MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA CreateFor(LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ log) {
            if (log == null) { throw new ArgumentNullException(); }
            // The collection is captured when the command is created. If the document later
            // replaces its multi-log, this command still acts on the collection it was given.
            return new CommandGroup().Initialize(log.Name, new MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA[] {
                new RemoveLogCommand(document.MipResponse.MultiLog.Logs, log)
            });
        }

        private class RemoveLogCommand : HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM {
            private readonly GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> logs;
            private readonly LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ log;

            public RemoveLogCommand(GGELBNGPBHNBDPCEHANAPHPKNNABHFFGMPLN<LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> logs, LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ log) {
                // There are no null checks here: CreateFor has already refused a null log, and the
                // collection comes from the document.
                this.logs = logs;
                this.log = log;
            }

            public override string Caption { get { return "Remove"; } }

            /// <summary>
            /// The command is enabled only while the log is still in the collection. Once the log
            /// is removed by any path, the entry shows as disabled.
            /// </summary>
            public override bool CanExecute { get { return logs.Contains(log); } }

            public override void Execute() {
                logs.Remove(log);
            }
        }
    }
}
