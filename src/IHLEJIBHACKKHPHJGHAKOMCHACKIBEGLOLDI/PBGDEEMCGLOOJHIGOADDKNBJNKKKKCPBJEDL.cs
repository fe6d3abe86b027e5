/*
 * Turns a tab-separated data file into float rows, returned one at a time through a lazy iterator.
 * For one log type, when the file also has a certain extension, a second file obtained from the
 * provider is read line by line alongside it, and its fields are appended to each row. A single
 * number format serves all parsing: it is taken from the setter or detected once from the file. If
 * the optional callback is set, it sees each parsed field list. A row whose field count differs
 * from the count given by the log-type object aborts the read, and a mismatch in the two files'
 * lengths asks the user whether to go on.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;
using System.IO;
using Fennoro.Log.Data;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;
using DRARENEX;
using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Detected or set state lives on the instance, so one instance reading several files keeps the
    /// number format found for the first one.
    /// </summary>
    public class PBGDEEMCGLOOJHIGOADDKNBJNKKKKCPBJEDL : NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN
    {
        /// <summary>
        /// Gives the path of the second stream for a data file name; the constructor ensures it is
        /// never null.
        /// </summary>
        private readonly PFAAJCMOOCDPHOGGMIKCNIGBDHGAHJBADDGO fileProvider;

        /// <summary>
        /// Null until the setter assigns it or DetectNumberFormat runs; while it is non-null,
        /// detection is skipped.
        /// </summary>
        private NumberFormatInfo numberFormat;

        /// <summary>
        /// Called at the end of every ParseFields call, so a row with a companion line triggers it
        /// twice on the same growing list.
        /// </summary>
        private Action<List<float>> lineParsed;

        /// <summary>
        /// Built once in the static constructor and used only to pick out candidate number fields
        /// during format detection.
        /// </summary>
        private static readonly Regex numberPattern;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PBGDEEMCGLOOJHIGOADDKNBJNKKKKCPBJEDL(PFAAJCMOOCDPHOGGMIKCNIGBDHGAHJBADDGO provider)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // A missing provider fails here rather than later, when the companion file is opened.
            if (provider == null)
            {
                throw new ArgumentNullException();
            }
            fileProvider = provider;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LBABBOEMMPJHBNGNAJJEMLMFIDLCBDAABPEO(NumberFormatInfo value)
        {
            // Setting a format before reading bypasses detection; setting null lets the next read
            // detect again.
            numberFormat = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NumberFormatInfo NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP()
        {
            return numberFormat;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Action<List<float>> GPFKAFAAIDIBDEHNEFCGGIJKAOPILHAKPFBH()
        {
            return lineParsed;
        }

        /// <summary>
        /// Assign this before enumerating; ParseFields reads the property each time it runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FBGDKCJMLELADCKDKLMPAKBKDNECFCFAIIJG(Action<List<float>> value)
        {
            lineParsed = value;
        }

        /// <summary>
        /// Because this is an iterator, none of the body runs, not even the existence check, until
        /// enumeration starts, and the finally block closes both readers when enumeration ends or
        /// the enumerator is disposed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<List<float>> FFFLOMOICALNGEDMGMMDOJMKKLCPDPIPDNCD(string datFilename, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logTypeSpecific)
        {
            StreamReader datReader = null;
            StreamReader companionReader = null;
            // These flags limit header skipping to lines before the first data row, and to at most
            // one line.
            bool rowYielded = false;
            bool headerSkipped = false;
            // Once set, the companion reader is never read again, and a fixed string's fields take
            // its place.
            bool companionExhausted = false;
            if (!File.Exists(datFilename))
            {
                throw new FileNotFoundException(string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107558), datFilename), datFilename);
            }
            try
            {
                // A companion stream is opened only for this log type with this extension;
                // otherwise each row holds the data file's fields alone.
                if (Fennoro.Log.Data.LogType.Mip == logTypeSpecific.LogType && Path.GetExtension(datFilename).ToLower() == EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107620))
                {
                    companionReader = new StreamReader(fileProvider.KEBEAFFEGMLGPDNOPFIBMLJLCKLLCKMPEBFE(datFilename));
                }
                // This must run before the loop because both header checks and ParseFields use the
                // format it stores.
                DetectNumberFormat(datFilename);
                datReader = new StreamReader(datFilename);
                while (!datReader.EndOfStream)
                {
                    List<float> rowData = new List<float>();
                    string lineText = datReader.ReadLine();
                    // This fires only while data lines remain, so the user is asked at most once;
                    // No stops the read by throwing, and Yes switches to the fixed filler.
                    if (companionReader != null && companionReader.EndOfStream && !companionExhausted)
                    {
                        DialogResult dialogResult = MessageBox.Show(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107632), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107722), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (dialogResult == DialogResult.No)
                        {
                            throw new OperationCanceledException();
                        }
                        companionExhausted = true;
                    }
                    // Only a non-blank line that contains a tab can count as a header; a
                    // one-column header falls through to ParseFields.
                    if (!rowYielded && !headerSkipped && lineText.Trim() != "")
                    {
                        int tabIndex = lineText.IndexOf('\t');
                        if (tabIndex >= 0)
                        {
                            string firstField = lineText.Substring(0, tabIndex).Trim().ToLower();
                            // A first field that is not a number and is not the given string marks
                            // the line as a header, for example "time\tspeed".
                            if (!double.TryParse(firstField, NPOLDBNNIPCNKNBAIHIEFKMEPKEFEKMOJMHD.JHILGEIDAKDJJDGPEGPOGKCLMMHHMJDPGALM, NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP(), out double _) && firstField != EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107752))
                            {
                                headerSkipped = true;
                                if (companionReader != null)
                                {
                                    // Reading one companion line keeps the two files aligned, so
                                    // the companion's own header is dropped too.
                                    companionReader.ReadLine();
                                }
                                continue;
                            }
                        }
                    }
                    // Data fields come first, and companion fields are appended to the same list,
                    // in that order.
                    ParseFields(lineText, rowData);
                    if (!companionExhausted)
                    {
                        if (companionReader != null)
                        {
                            ParseFields(companionReader.ReadLine(), rowData);
                        }
                    }
                    else
                    {
                        ParseFields(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107762), rowData);
                    }
                    // This skips blank data lines, but only when no companion fields were added;
                    // the companion line is still consumed.
                    if (rowData.Count == 0)
                    {
                        continue;
                    }
                    // The count includes companion or filler fields, so both files together must
                    // match the expected column count.
                    if (rowData.Count != logTypeSpecific.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count)
                    {
                        throw new InvalidDataException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107828));
                    }
                    yield return rowData;
                    // This runs only when the consumer asks for the next row, which ends header
                    // detection after the first delivered row.
                    rowYielded = true;
                }
                // Companion lines left over after the data file ends trigger a second Yes/No
                // prompt, where No cancels and Yes just ends the read.
                if (companionReader != null && !companionReader.EndOfStream)
                {
                    DialogResult dialogResult2 = MessageBox.Show(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107858), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107948), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (dialogResult2 == DialogResult.No)
                    {
                        throw new OperationCanceledException();
                    }
                }
            }
            finally
            {
                if (datReader != null)
                {
                    datReader.Close();
                }
                if (companionReader != null)
                {
                    companionReader.Close();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParseFields(string line, List<float> lineData)
        {
            // Consecutive tabs produce empty fields, which are skipped, so "1.5\t\t2" yields 1.5
            // and 2.
            foreach (string s in line.Split('\t'))
            {
                string text = s.Trim();
                // This tests the trimmed field, so a field of only spaces is skipped like an
                // empty one.
                if (text.Length == 0)
                {
                    continue;
                }
                // When the stored format is null, TryParse falls back to the current culture.
                if (float.TryParse(text, NPOLDBNNIPCNKNBAIHIEFKMEPKEFEKMOJMHD.JHILGEIDAKDJJDGPEGPOGKCLMMHHMJDPGALM, NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP(), out float result))
                {
                    lineData.Add(result);
                }
                else if (text.ToLower() == EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(54144))
                {
                    // A field that does not parse as a number is compared, after lowercasing,
                    // against the given token, and a match is stored as NaN.
                    lineData.Add(float.NaN);
                }
                else if (Regex.IsMatch(text, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(54154)))
                {
                    // The first pattern's replacement is parsed; if the result still fails, the
                    // whole read aborts with an InvalidDataException.
                    if (float.TryParse(Regex.Replace(text, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(54160), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(54166)), NPOLDBNNIPCNKNBAIHIEFKMEPKEFEKMOJMHD.JHILGEIDAKDJJDGPEGPOGKCLMMHHMJDPGALM, NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP(), out result))
                    {
                        lineData.Add(result);
                        continue;
                    }
                    throw new InvalidDataException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(54172));
                }
                else if (Regex.IsMatch(text, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(54202)))
                {
                    // The second pattern is handled the same way, with its own replacement and its
                    // own failure message.
                    if (float.TryParse(Regex.Replace(text, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(54208), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(54214)), NPOLDBNNIPCNKNBAIHIEFKMEPKEFEKMOJMHD.JHILGEIDAKDJJDGPEGPOGKCLMMHHMJDPGALM, NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP(), out result))
                    {
                        lineData.Add(result);
                        continue;
                    }
                    throw new InvalidDataException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(54220));
                }
                else
                {
                    // Any other non-numeric text ends the read, because rows cannot hold a gap in
                    // their columns.
                    throw new InvalidDataException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(54250));
                }
            }
            // The callback receives the list that will be yielded, so any change it makes shows up
            // in the row.
            if (GPFKAFAAIDIBDEHNEFCGGIJKAOPILHAKPFBH() != null)
            {
                GPFKAFAAIDIBDEHNEFCGGIJKAOPILHAKPFBH()(lineData);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DetectNumberFormat(string path)
        {
            // Detection runs at most once per instance unless the format is reset to null.
            if (numberFormat != null)
            {
                return;
            }
            // A separate reader scans the file, so the detection pass may read the whole file
            // before parsing begins.
            StreamReader streamReader = new StreamReader(path);
            NumberFormatInfo currentFormat = NumberFormatInfo.CurrentInfo;
            NumberFormatInfo invariantFormat = NumberFormatInfo.InvariantInfo;
            try
            {
                while (!streamReader.EndOfStream)
                {
                    // Lines are split as in ParseFields, but empty fields are dropped.
                    foreach (string field in streamReader.ReadLine().Split(new char[]
                    {
                        '\t'
                    }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (numberPattern.IsMatch(field))
                        {
                            // The current culture wins when a field contains its decimal separator
                            // and parses with it; with a comma culture, "3,25" picks the current
                            // format.
                            if (field.Contains(currentFormat.NumberDecimalSeparator) && float.TryParse(field, NPOLDBNNIPCNKNBAIHIEFKMEPKEFEKMOJMHD.JHILGEIDAKDJJDGPEGPOGKCLMMHHMJDPGALM, currentFormat, out _))
                            {
                                numberFormat = currentFormat;
                                return;
                            }
                            // With a comma culture, "3.25" has no comma, so this check chooses the
                            // invariant format.
                            if (field.Contains(invariantFormat.NumberDecimalSeparator) && float.TryParse(field, NPOLDBNNIPCNKNBAIHIEFKMEPKEFEKMOJMHD.JHILGEIDAKDJJDGPEGPOGKCLMMHHMJDPGALM, invariantFormat, out _))
                            {
                                numberFormat = invariantFormat;
                                return;
                            }
                        }
                    }
                }
                // When no field decides, as with integer-only or empty files, the current culture
                // is used.
                numberFormat = currentFormat;
            }
            finally
            {
                streamReader.Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static PBGDEEMCGLOOJHIGOADDKNBJNKKKKCPBJEDL()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // The compiled pattern is shared by all instances.
            numberPattern = new Regex(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(54280), RegexOptions.Compiled);
        }
    }
}
