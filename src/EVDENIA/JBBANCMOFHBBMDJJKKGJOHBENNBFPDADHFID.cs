using System.IO;

namespace EVDENIA
{
    /// <summary>
    /// Help > User guide: opens the user guide document from the current working directory with
    /// the program the system associates with it.
    /// </summary>
    public class JBBANCMOFHBBMDJJKKGJOHBENNBFPDADHFID : CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        public override string Caption
        {
            get { return "User Guide"; }
        }

        public string GuidePath
        {
            get { return Path.Combine(Directory.GetCurrentDirectory(), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(21104)); }
        }

        public override void Execute()
        {
            System.Diagnostics.Process.Start(GuidePath);
        }
    }
}
