/*
 * Opens the properties dialog of one document. The document is attached after construction through
 * the one-shot HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI, which returns the command itself so the call
 * can be chained onto its creation. The command stays disabled until that call, and again once the
 * document reports that it is disposed.
 */
using System;

namespace EVDENIA
{
    /// <summary>
    /// File > Properties: opens the properties dialog of the displayed document (company,
    /// project, operator, client, logo).
    /// </summary>
    public class BBHHKBMONMNDKIPECDKBNMAIKHGLFEJDHACE : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        private GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN document;

        public BBHHKBMONMNDKIPECDKBNMAIKHGLFEJDHACE HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN graphSet)
        {
            // A second call throws even when it passes the same document, so the target can be
            // bound only once.
            if (document != null)
            {
                throw new InvalidOperationException();
            }
            if (graphSet == null)
            {
                throw new ArgumentNullException();
            }
            document = graphSet;
            return this;
        }

        public override string Caption
        {
            get { return "Properties..."; }
        }

        public override bool CanExecute
        {
            // The disposal check keeps Execute from opening the dialog of a document that is
            // already closed.
            get { return document != null && !document.IsDisposed(); }
        }

        public override void Execute()
        {
            // Execute tests the condition again, so a call while the command is disabled does
            // nothing instead of failing.
            if (CanExecute)
            {
                document.PropertiesDialog.ShowDialog();
            }
        }
    }
}
