namespace Fennoro.Apps.DisplayLog.Language
{
    /// <summary>
    /// Another name of the program's hidden string table; forwards to it.
    /// </summary>
    public static class Strings
    {
        public static string Get(int id)
        {
            return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(id);
        }
    }
}
