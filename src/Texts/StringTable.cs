namespace Texts
{
    /// <summary>Another name of the string table.</summary>
    public static class StringTable
    {
        public static string Get(int id) => EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(id);
    }
}
