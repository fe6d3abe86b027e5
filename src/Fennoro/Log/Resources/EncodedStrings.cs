namespace Fennoro.Log.Resources
{
    /// <summary>Another name of the program's hidden string table; forwards to it.</summary>
    public static class EncodedStrings
    {
        public static string Get(int id) => EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(id);
    }
}
