namespace Fennoro.Apps.DisplayLog
{
    /// <summary>
    /// Another name of the program's hidden string table (Get, Lookup, Instance.Get); forwards to it.
    /// </summary>
    public static class StringTable
    {
        public static readonly Table Instance = new Table();

        public static string Get(int id)
        {
            return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(id);
        }

        public static string Lookup(int id)
        {
            return Get(id);
        }

        public sealed class Table
        {
            public string Get(int id)
            {
                return StringTable.Get(id);
            }
        }
    }
}
