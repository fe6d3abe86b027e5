namespace Protection
{
    /// <summary>Another name of the string table.</summary>
    public static class StringTable
    {
        public static string DecodeString(int id) => EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(id);
    }
}
