/*
 * Finds the companion file for a given file name. It first tries one derived path, then builds a
 * second path from the parts of the name that a case-insensitive regex captures. Any path it
 * returns existed when checked, and otherwise a FileNotFoundException is thrown.
 */
using System.IO;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public class OLJHHHJDEAEJNOIILOBFPOJFOOIMGMDOHCKD : PFAAJCMOOCDPHOGGMIKCNIGBDHGAHJBADDGO
    {
        private readonly Regex _fileNamePattern;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string KEBEAFFEGMLGPDNOPFIBMLJLCKLLCKMPEBFE(string fileName)
        {
            // The first candidate comes from passing the name and a fixed string to the helper; if
            // that file exists, it is returned unchanged.
            string text = PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.KALODNIBELLBFLMBEKPDCOCOPEIJILDDKNHF(fileName, FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57622));
            if (!File.Exists(text))
            {
                Match match = _fileNamePattern.Match(fileName);
                if (match.Success)
                {
                    // If capture group 1 did not take part in the match it adds an empty string,
                    // so the path becomes the fixed text, then group 2, then the closing fixed
                    // text.
                    text = (match.Groups[1].Success ? match.Groups[1].Value : "") + FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57632) + match.Groups[2].Value + FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57642);
                    if (!File.Exists(text))
                    {
                        throw new FileNotFoundException(string.Format(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57654), text), text);
                    }
                }
                else
                {
                    // When the name does not fit the pattern, the error reports the first
                    // candidate, since no second one could be built.
                    throw new FileNotFoundException(string.Format(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57712), text), text);
                }
            }
            return text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public OLJHHHJDEAEJNOIILOBFPOJFOOIMGMDOHCKD()
        {
            // The pattern is compiled once per instance and ignores case, so names match
            // regardless of letter case.
            _fileNamePattern = new Regex(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57770), RegexOptions.IgnoreCase | RegexOptions.Compiled);
        }
    }
}
