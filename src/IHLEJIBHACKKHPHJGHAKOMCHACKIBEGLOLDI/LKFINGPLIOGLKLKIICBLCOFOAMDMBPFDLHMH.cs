/*
 * Picks the format version of a log file by matching its column count against the versions
 * registered for its log type. The constructor takes a paired-file locator and a type registry,
 * and both must be non-null. The detector counts tab-separated columns in the first non-blank
 * line, adds a caller-supplied adjustment, and for one file kind also adds the columns of a paired
 * file. It then returns the first registered version with exactly that many columns, or null if
 * none matches.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using DRARENEX;
using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;
using Fennoro.Log.Data;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public class LKFINGPLIOGLKLKIICBLCOFOAMDMBPFDLHMH : ILogVersionDetector
    {
        private readonly PFAAJCMOOCDPHOGGMIKCNIGBDHGAHJBADDGO _pairedFileLocator;

        private readonly FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL _logTypeRegistry;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LKFINGPLIOGLKLKIICBLCOFOAMDMBPFDLHMH(PFAAJCMOOCDPHOGGMIKCNIGBDHGAHJBADDGO pairedFileLocator, FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL logTypeRegistry)
        {
            // Both collaborators are required, so the later calls can use them without null
            // checks.
            if (pairedFileLocator == null || logTypeRegistry == null)
            {
                throw new ArgumentNullException();
            }
            _pairedFileLocator = pairedFileLocator;
            _logTypeRegistry = logTypeRegistry;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI HGKIBGDIHLBOKNEDIEACDKPJBLOJNEKGMOML()
        {
            // Takes the last registered version for the Pelraro type; LastOrDefault gives null if
            // that type has no versions.
            return _logTypeRegistry.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.Pelraro].NKLBANAHHCHEDACCBNMBKLBJMNPAKOOELJAL().LastOrDefault();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI BAJBIENKIBPPOHNPPLCFEGFBELIENBGFDOHL(string fileName, LogType logType, Func<bool, int> hasHeadersModifier)
        {
            IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP logTypeInfo = _logTypeRegistry.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[logType];
            // ShearWave returns at once from its type info, without reading or even checking the
            // file.
            if (logType == LogType.ShearWave)
            {
                return logTypeInfo.EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP();
            }
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException(string.Format(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57460), fileName), fileName);
            }
            bool hasHeaders;
            // The adjustment lets callers shift the count based on whether a header line was seen;
            // the extension overload passes one that always adds 0.
            int cnt = CountColumns(fileName, out hasHeaders) + hasHeadersModifier(hasHeaders);
            // Mip files with this particular extension hold their columns split across two files,
            // and neither file may have a header row.
            if (logTypeInfo.LogType == LogType.Mip && Path.GetExtension(fileName.ToLower()) == FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57514))
            {
                if (hasHeaders)
                {
                    throw new InvalidDataException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57526));
                }
                // The locator resolves the partner file and throws if it cannot find one; its
                // columns add to the total, for example 3 + 4 = 7.
                cnt += CountColumns(_pairedFileLocator.KEBEAFFEGMLGPDNOPFIBMLJLCKLLCKMPEBFE(fileName), out hasHeaders);
                if (hasHeaders)
                {
                    throw new InvalidDataException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57570));
                }
            }
            // The first version whose column list has exactly cnt entries wins, so register order
            // matters when two versions share a count.
            return logTypeInfo.NKLBANAHHCHEDACCBNMBKLBJMNPAKOOELJAL().FirstOrDefault((GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI v) => v.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count == cnt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CountColumns(string fileName, out bool hasHeaders)
        {
            int result = 0;
            bool isBlankLine = true;
            StreamReader streamReader = new StreamReader(fileName);
            hasHeaders = false;
            // The loop stops at the first non-blank line, so only that line decides both the
            // column count and hasHeaders; an all-blank file yields the field count of its last
            // line.
            while (isBlankLine && !streamReader.EndOfStream)
            {
                // Trim runs before the split, so leading and trailing tabs are dropped:
                // "1.0\t2.0\t" splits into 2 fields, not 3.
                string[] fields = streamReader.ReadLine().Trim().Split('\t');
                result = fields.Length;
                isBlankLine = fields.Length == 0 || 1 == fields.Length && fields[0].Trim() == string.Empty;
                double number;
                // A first field that is neither a number nor the fixed token marks a header row;
                // for example "Depth\tGR" sets hasHeaders, while "1500.0\t80" does not.
                if (!isBlankLine && !double.TryParse(fields[0], out number) && fields[0].Trim().ToLower() != FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(57612))
                {
                    hasHeaders = true;
                }
            }
            streamReader.Close();
            return result;
        }
    }
}
