/*
 * Shows the document's SWL window. Its enabled state mirrors the document's HptSwlDocCreated flag.
 * At construction it subscribes to that flag's change event, so bound menus are told when the
 * window becomes available.
 */
using System;

namespace EVDENIA
{
    /// <summary>
    /// Tools > SWL: brings up the static-water-level window of the document; enabled once the
    /// document has created its SWL part.
    /// </summary>
    public class HGFNPALNNAPMCIPBKOBKEHMCPMKFGFOOODOG : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        private readonly GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN document;

        public HGFNPALNNAPMCIPBKOBKEHMCPMKFGFOOODOG(GARRARIX.IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN document)
        {
            if (document == null)
            {
                throw new ArgumentNullException();
            }
            this.document = document;
            this.document.HptSwlDocCreatedChanged += (s, e) => OnCanExecuteChanged();
        }

        public override string Caption
        {
            get { return "SWL..."; }
        }

        public override bool CanExecute
        {
            get { return document.HptSwlDocCreated; }
        }

        public override void Execute()
        {
            // Until the SWL part is created, the method returns quietly and never reads HptSwlDoc.
            if (!CanExecute)
            {
                return;
            }
            GARRARIX.OHDMNJPGCILKOEHMMHMOPNFFGBLBHCMNCFBN form = document.HptSwlDoc.GetForm();
            // Focus follows Show so the form takes input as well as becoming visible.
            form.Show();
            form.Focus();
        }
    }
}
