using System.Globalization;

namespace EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP
{
    /// <summary>
    /// The obfuscator's table of the program's hidden literals. The texts are not recovered:
    /// each id gives a placeholder made from the id alone, the same for the same id.
    /// </summary>
    public static class FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA
    {
        public static string HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(int id)
        {
            return "S" + id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
