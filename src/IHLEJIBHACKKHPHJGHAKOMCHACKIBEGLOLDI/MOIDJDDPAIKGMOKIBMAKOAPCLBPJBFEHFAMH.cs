/*
 * Adds helpers around the version detector: one overload that needs no column adjustment, and one
 * that returns the latest Pelraro format version using a detector taken from the container.
 */
using System.Runtime.CompilerServices;
using DRARENEX;
using GARRARIX;
using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;
using Fennoro.Log.Data;
using Microsoft.Practices.Unity;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public static class MOIDJDDPAIKGMOKIBMAKOAPCLBPJBFEHFAMH
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI BAJBIENKIBPPOHNPPLCFEGFBELIENBGFDOHL(this ILogVersionDetector formatResolver, string fileName, LogType logType)
        {
            // Passing a function that always returns 0 means the counted columns are compared as
            // they are.
            return formatResolver.BAJBIENKIBPPOHNPPLCFEGFBELIENBGFDOHL(fileName, logType, (bool hasHeaders) => 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI PCLNNFKLGLBLNBHCBBKJCFKAGFIBIEGNJBGB()
        {
            // Resolves the detector by its concrete type under a fixed registration name, then
            // asks it for the last Pelraro version.
            return (NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve(typeof(LKFINGPLIOGLKLKIICBLCOFOAMDMBPFDLHMH), FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57440)) as ILogVersionDetector).HGKIBGDIHLBOKNEDIEACDKPJBLOJNEKGMOML();
        }
    }
}
