/*
 * Closes the Windows Forms application when executed; its caption is fetched by a static call with
 * a fixed numeric key.
 */
namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    public class ExitCommand : HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        public override void Execute()
        {
            System.Windows.Forms.Application.Exit();
        }

        public override string Caption
        {
            get { return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(83894); }
        }
    }
}
