/*
 * Shows the about dialog modally. A new dialog is created on each run and disposed as soon as
 * ShowDialog returns.
 */
namespace EVDENIA
{
    /// <summary>
    /// Help > About: shows the about box modally.
    /// </summary>
    public class NIAHAAFCCNDDJECPLIEGBDPGBCPLNONAIMBE : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        public override string Caption
        {
            get { return "About"; }
        }

        public override void Execute()
        {
            using (GARRARIX.OKKFLJLPMHFHIOJDAKEEKOKFODGMOKEGBPFL dialog = new GARRARIX.OKKFLJLPMHFHIOJDAKEEKOKFODGMOKEGBPFL())
            {
                dialog.ShowDialog();
            }
        }
    }
}
