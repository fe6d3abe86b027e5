/*
 * Two extension methods build a new ProjectInfo from an existing one. One replaces null fields
 * with empty strings. The other trims each field and turns empty or blank fields into null, so the
 * two methods map between the two ways of representing an absent value.
 */
using System;

namespace GARRARIX
{
    public static class HJEDKOHAHOPLJGBDIMLNILGOJNHNHNMPHFNP
    {
        public static DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN CNIKPIJNADDEHIODICDJNNADFOHCDCOEJLDG(this DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN source)
        {
            return new ProjectInfo
            {
                Client = source.Client ?? "",
                Company = source.Company ?? "",
                Operator = source.Operator ?? "",
                ProjectId = source.ProjectId ?? ""
            };
        }

        /// <summary>
        /// A field of "  A1 " becomes "A1", a field of "   " becomes null, and null stays null.
        /// </summary>
        public static DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN KGLAEPGMOINMMCFHLGPAIJNDNENHHFMHLJKF(this DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN source)
        {
            return new ProjectInfo
            {
                Client = NullIfEmpty(source.Client),
                Company = NullIfEmpty(source.Company),
                Operator = NullIfEmpty(source.Operator),
                ProjectId = NullIfEmpty(source.ProjectId)
            };
        }

        private static string NullIfEmpty(string value)
        {
            // Null is returned at once because Trim on a null string would throw.
            if (value == null)
            {
                return value;
            }

            value = value.Trim();
            return String.Empty != value ? value : null;
        }
    }
}
