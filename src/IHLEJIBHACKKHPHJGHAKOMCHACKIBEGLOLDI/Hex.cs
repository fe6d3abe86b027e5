namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Another name of the obfuscator's string table, keyed by a hex literal instead of a number.
    /// Nothing is decoded: the literal only picks an id (a stable hash of its text), and the
    /// table gives that id's placeholder.
    /// </summary>
    internal static class Hex
    {
        public static string ToString(string hex)
        {
            // FNV-1a over the literal's characters, kept positive, so the same literal always
            // gives the same id.
            uint hash = 2166136261;
            foreach (char c in hex)
            {
                hash = (hash ^ c) * 16777619;
            }
            return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG((int)(hash & 0x7FFFFFFF));
        }
    }
}
