/*
 * Reads a comma-separated key=value data file into rows of floats, one float per column. The first
 * non-whitespace character must be '$'. After it come header lines, from which the A and B area
 * factors are taken, up to a line starting with '#'. Data lines follow, each turned into one row,
 * until the next '#' line or the end of the file. Because the reader yields rows lazily, the file
 * opens only when enumeration starts, and AreaFactorA and AreaFactorB stay NaN until enumeration
 * has passed a header line that gives both.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Fennoro.Log.Data;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public class PNBAHODEPIAGDMLLIKDEGKFCHIINAJAJDIAN : IAreaFactorReader, NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN
    {
        /// <summary>
        /// Matches one token: a key that is one letter from the set or Fs or Qs, an optional _v or
        /// _s suffix, '=', then a number. The value group can match an empty string, so a token
        /// like "D=" still matches.
        /// </summary>
        static readonly Regex KeyValuePattern;

        /// <summary>
        /// Maps each column type to its position in an output row; the mapping is taken once, in
        /// the constructor, from the argument's Cpt entry.
        /// </summary>
        readonly IDictionary<ColumnType, int> columnIndices;

        float areaFactorA, areaFactorB;


        /// <summary>
        /// Records which of the six required columns a data line has supplied; All is their bitwise
        /// OR and is what ParseDataLine demands at the end.
        /// </summary>
        [Flags]
        private enum DataLineFlags
        {
            None = 0,
            Depth = 1 << 0,
            Rop = 1 << 1,
            TipPress = 1 << 2,
            PorePress = 1 << 3,
            Friction = 1 << 4,
            Tilt = 1 << 5,
            All = Depth | Rop | TipPress | PorePress | Friction | Tilt
        };


        public PNBAHODEPIAGDMLLIKDEGKFCHIINAJAJDIAN(DRARENEX.FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL a)
        {
            areaFactorA = float.NaN;
            areaFactorB = float.NaN;

            columnIndices = a.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.Cpt].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP().AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA();
        }

        public float AreaFactorA
        {
            get
            {
                return areaFactorA;
            }
        }

        public float AreaFactorB
        {
            get
            {
                return areaFactorB;
            }
        }

        /// <summary>
        /// Lazily yields each remaining line of the reader with surrounding whitespace removed.
        /// </summary>
        IEnumerable<string> ReadTrimmedLines(StreamReader a)
        {
            while (!a.EndOfStream)
            {
                yield return a.ReadLine().Trim();
            }
            yield break;
        }

        /// <summary>
        /// Invariant culture makes '.' the decimal separator whatever the machine's locale.
        /// </summary>
        public NumberFormatInfo NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP()
        {
            return NumberFormatInfo.InvariantInfo;
        }

        public IEnumerable<List<float>> FFFLOMOICALNGEDMGMMDOJMKKLCPDPIPDNCD(string a, DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI b)
        {
            StreamReader datFilename;
            int firstChar = -1;

            using (datFilename = new StreamReader(a))
            {
                // Skips leading whitespace one character at a time. An empty file leaves firstChar
                // at -1, which the cast below turns into 65535, so it fails the '$' check.
                while (!datFilename.EndOfStream)
                {
                    int firstCh = datFilename.Read();
                    firstChar = firstCh;
                    if (firstCh < 0 || !Char.IsWhiteSpace((Char)firstChar))
                    {
                        break;
                    }
                }

                if ((UInt16)firstChar != '$')
                {
                    throw new InvalidDataException("Invalid data file.");
                }

                // The '$' has already been consumed, so for "$A=0.8,B=0.02" the first ReadLine
                // here returns "A=0.8,B=0.02" and that line is parsed as a header line.
                while (!datFilename.EndOfStream)
                {
                    string currentDataLine = datFilename.ReadLine().Trim();

                    if (currentDataLine == string.Empty)
                    {
                        continue;
                    }

                    // a comment line ends the header
                    if ('#' == currentDataLine[0])
                    {
                        break;
                    }

                    // Every header line is parsed, so a later line that gives both factors
                    // overwrites values set by an earlier one.
                    ParseAreaFactors(currentDataLine);
                }

                while (!datFilename.EndOfStream)
                {
                    string currentDataLine = datFilename.ReadLine().Trim();

                    if (currentDataLine == "")
                    {
                        continue;
                    }

                    // a comment line ends the data
                    if ('#' == currentDataLine[0])
                    {
                        break;
                    }

                    List<float> tableLine = new List<float>();
                    ParseDataLine(currentDataLine, tableLine, b);

                    // A row left empty by ParseDataLine is skipped rather than yielded.
                    if (tableLine.Count == 0)
                    {
                        continue;
                    }

                    yield return tableLine;
                }
            }

            yield break;
        }

        /// <summary>
        /// Always throws NotSupportedException.
        /// </summary>
        public Action<List<float>> GPFKAFAAIDIBDEHNEFCGGIJKAOPILHAKPFBH()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always throws NotSupportedException, whatever the value.
        /// </summary>
        public void FBGDKCJMLELADCKDKLMPAKBKDNECFCFAIIJG(Action<List<float>> value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Tokens that do not match the pattern, or whose value fails to parse, are ignored. Both
        /// factors are stored only when this one line supplies both: "A=0.8, B=0.02" sets both,
        /// while "A=0.8" alone leaves the earlier values unchanged.
        /// </summary>
        void ParseAreaFactors(string a)
        {
            string[] b = a.Split(',');

            float c, d;
            c = d = float.NaN;

            foreach (string s in b)
            {
                string t = s.Trim();

                Match match = KeyValuePattern.Match(t);
                if (match.Success)
                {
                    float parsedNumber;

                    if ((match.Groups["col"].Value == "A") && float.TryParse(match.Groups["val"].Value, NumberStyles.Float | NumberStyles.AllowThousands, NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP(), out parsedNumber))
                    {
                        c = parsedNumber;
                    }
                    if ((match.Groups["col"].Value == "B") && float.TryParse(match.Groups["val"].Value, NumberStyles.Float | NumberStyles.AllowThousands, NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP(), out parsedNumber))
                    {
                        d = parsedNumber;
                    }
                }
            }

            if (!float.IsNaN(c) && !float.IsNaN(d))
            {
                areaFactorA = c;
                areaFactorB = d;
            }
        }

        /// <summary>
        /// Fills a row that is pre-sized with zeros to the argument's column count, writing each
        /// recognised key into its mapped column. Matched keys outside the switch, such as A or m,
        /// are dropped. A repeated key overwrites the earlier value.
        /// </summary>
        void ParseDataLine(string a, List<float> tableLine, DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI b)
        {
            string[] splitStuff = a.Split(',');

            DataLineFlags flags = DataLineFlags.None;

            if (splitStuff.Length == 0 || ((1 == splitStuff.Length) && ("" == splitStuff[0].Trim())))
            {
                return;
            }

            tableLine.AddRange(Enumerable.Repeat(0.0f, b.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count));

            foreach (string s in splitStuff)
            {
                string item = s.Trim();

                // Tokens starting with '%' are skipped; an empty token, as from a trailing comma,
                // makes item[0] throw IndexOutOfRangeException.
                if ('%' == item[0])
                {
                    continue;
                }

                if ('T' == item[0] && '=' == item[1])
                {
                    continue;
                }

                // Any remaining token that does not match the pattern aborts the whole enumeration
                // with an exception.
                Match match = KeyValuePattern.Match(item);
                if (!match.Success)
                {
                    throw new InvalidDataException("Invalid Cpt data format");
                }

                // float.Parse throws FormatException when the value group is empty, as in "D=".
                float val = float.Parse(match.Groups["val"].Value, NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP());

                switch (match.Groups["col"].Value)
                {
                    case "D":
                        tableLine[columnIndices[ColumnType.Depth]] = val;
                        flags |= DataLineFlags.Depth;
                        break;
                    case "U":
                        tableLine[columnIndices[ColumnType.TipPress]] = val;
                        flags |= DataLineFlags.TipPress;
                        break;
                    case "Q":
                        tableLine[columnIndices[ColumnType.PorePress]] = val;
                        flags |= DataLineFlags.PorePress;
                        break;
                    case "Fs":
                        tableLine[columnIndices[ColumnType.Friction]] = val;
                        flags |= DataLineFlags.Friction;
                        break;
                    // For "Qs=3" the single-letter alternative first matches Q, then fails because
                    // 's' is not '=' or '_', so the regex backtracks to the Qs alternative.
                    case "Qs":
                        tableLine[columnIndices[ColumnType.RopCpt]] = val;
                        flags |= DataLineFlags.Rop;
                        break;
                    case "I":
                        tableLine[columnIndices[ColumnType.Tilt]] = val;
                        flags |= DataLineFlags.Tilt;
                        break;
                }
            }

            // Every data line must carry all six keys D, U, Q, Fs, Qs and I, otherwise the read
            // fails.
            if (flags != DataLineFlags.All)
                throw new InvalidDataException("Invalid cpt data file.");
        }

        static PNBAHODEPIAGDMLLIKDEGKFCHIINAJAJDIAN()
        {
            // Compiled once for all instances. The pattern is not anchored, so a match can start
            // after leading characters in the token.
            KeyValuePattern = new Regex(@"\s*(?<col>[ABDUQIqfumtp]|Fs|Qs)(_(?<meta>v|s))?=\s*(?<val>[+-]?\d*(\.\d+)?([eE][+-]?\d+)?)\s*", RegexOptions.Compiled);
        }
    }
}
