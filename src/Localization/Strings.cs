/*
 * Looks up a string by integer id; Choose and Get both end in the lookup StringTable.Get uses, so
 * all of them return the same string for an id.
 */
namespace Localization
{
    /// <summary>Another name of the string table.</summary>
    public static class Strings
    {
        public static string Choose(int id) => EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(id);

        public static string Get(int id) => Choose(id);
    }
}
