/*
 * Reads comma-separated data files in three layouts and turns each data line into a row of floats.
 * Each row is as long as the column count of the log-type object passed in. Depth, tip pressure,
 * friction and pore pressure go at the positions that the constructor's column map gives, and
 * every other cell stays zero. FFFLOMOICALNGEDMGMMDOJMKKLCPDPIPDNCD is the entry point: it picks a
 * layout from the file name or the first line, then delegates to one of the other two readers or
 * reads plain lines itself. Every reader is a lazy iterator whose file stays open until
 * enumeration ends or is disposed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using DRARENEX;
using Fennoro.Log.Data;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public class LFFGMEHMOMNCMFKGMCNJEKMFPOMGFHCJJDLB : MACAIGNBPNKBIIKAGIDAHFPHHPPDNKOJHMBL, NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN
    {
        /// <summary>
        /// Maps each column type to its cell in an output row. A type missing from the map makes
        /// the parsers throw KeyNotFoundException when they reach it.
        /// </summary>
        private readonly IDictionary<ColumnType, int> columnIndexes;
		[MethodImpl(MethodImplOptions.NoInlining)]
        public LFFGMEHMOMNCMFKGMCNJEKMFPOMGFHCJJDLB(FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL settings)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // The map is read once, from the CptGregg entry of the settings, and is shared by all
            // three parsers.
            this.columnIndexes = settings.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC()[LogType.CptGregg].EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP().AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA();
        }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NumberFormatInfo NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP()
		{
			// The invariant format means "." is always the decimal separator, whatever the
			// machine's culture.
			return NumberFormatInfo.InvariantInfo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerable<List<float>> HCIGBFPJONIBFPBFFNMFDOFPGPMNBHIKKDGL(string datFilename, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logTypeSpecific)
		{
			// The two lines skipped below are header lines. A line starting with '=' ends the
			// data, and blank lines are passed over.
			using (StreamReader reader = new StreamReader(datFilename))
			{
				reader.ReadLine();
				reader.ReadLine();
				while (!reader.EndOfStream)
				{
					string text = reader.ReadLine().Trim();
					if ("" == text)
					{
						continue;
					}
					if ('=' == text[0])
					{
						break;
					}
					List<float> list = new List<float>();
					// Each line passes through a pattern replacement before it is split on commas.
					this.ParseCommaLine(Regex.Replace(text, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107078), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107088)), list, logTypeSpecific);
					// Only a line that splits to nothing is dropped. A line whose first checked
					// field fails the pattern still yields an all-zero row.
					if (list.Count == 0)
					{
						continue;
					}
					yield return list;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ParseCommaLine(string line, List<float> tableLine, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logTypeSpecific)
		{
			// The row is zero-filled first, so the indexed writes below never go out of range,
			// provided every mapped index is below the column count.
			string[] array = line.Split(new char[]
			{
				','
			});
			bool flag = array.Length == 0 || (1 == array.Length && "" == array[0].Trim());
			if (!flag)
			{
				tableLine.AddRange(Enumerable.Repeat<float>(0f, logTypeSpecific.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count));
				for (int i = 0; i < array.Length; i++)
				{
					// Field 0 is ignored. Fields 1, 2, 3 and 5 go to Depth, Friction, TipPress and
					// PorePress, and field 4 is checked but not stored.
					bool flag2 = i != 0;
					if (flag2)
					{
						string text = array[i].Trim();
						bool flag3 = !Regex.IsMatch(text, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50926));
						if (flag3)
						{
							// The first field that fails the pattern stops the line, and later
							// cells keep their zeros. For example, if field 2 fails, only Depth is
							// set.
							break;
						}
						float num = float.Parse(text, this.NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP());
						switch (i)
						{
						case 1:
							tableLine[this.columnIndexes[ColumnType.Depth]] = num;
							break;
						case 2:
							tableLine[this.columnIndexes[ColumnType.Friction]] = num;
							break;
						case 3:
							tableLine[this.columnIndexes[ColumnType.TipPress]] = num;
							break;
						case 5:
							tableLine[this.columnIndexes[ColumnType.PorePress]] = num;
							break;
						}
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerable<List<float>> HOBOLPNFDPCEHCDMIJLLFNKIGHDPFLIJAPKK(string datFilename, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logTypeSpecific)
		{
			using (StreamReader reader = new StreamReader(datFilename))
			{
				bool headerDone = false;
				int headerRow = 0;
				// Maps a channel number from header row 1 to its position in that row. The
				// calibration arrays are indexed by that same position.
				Dictionary<int, int> indexLookup = new Dictionary<int, int>();
				// If a calibration row never appears, its array holds one null entry, so
				// float.Parse throws for any channel that reads it.
				string[] divisors = new string[1];
				string[] multipliers = new string[1];
				string[] factors = new string[1];
				string[] offsets = new string[1];
				while (!reader.EndOfStream)
				{
					if (!headerDone)
					{
						string headerLine = reader.ReadLine();
						// Only lines matching this pattern count as header rows, numbered from 0
						// in the order they are met. Other header lines are ignored until one
						// containing the end marker is found.
						if (Regex.IsMatch(headerLine, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107094)))
						{
							headerLine = Regex.Replace(headerLine.Trim(), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107140), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107158));
							headerLine = headerLine.Trim(new char[]
							{
								','
							});
							switch (headerRow)
							{
							case 0:
								break;
							case 1:
							{
								int position = 0;
								foreach (string channel in headerLine.Split(new char[]
								{
									','
								}))
								{
									// A repeated channel number makes Dictionary.Add throw
									// ArgumentException, and a non-integer one makes int.Parse
									// throw FormatException.
									indexLookup.Add(int.Parse(channel), position++);
								}
								break;
							}
							case 2:
								divisors = headerLine.Split(new char[]
								{
									','
								});
								break;
							case 3:
								offsets = headerLine.Split(new char[]
								{
									','
								});
								break;
							case 4:
								multipliers = headerLine.Split(new char[]
								{
									','
								});
								break;
							case 5:
								factors = headerLine.Split(new char[]
								{
									','
								});
								break;
							default:
								// A seventh matching header line is rejected.
								throw new Exception(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107164));
							}
							headerRow++;
						}
						else if (headerLine.Contains(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107206)))
						{
							headerDone = true;
						}
						continue;
					}
					// TrimEnd with an empty array trims whitespace. The end is trimmed before the
					// marker test, and the start only after it.
					string text = reader.ReadLine().TrimEnd(new char[0]);
					if ("" == text || text.StartsWith(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107222)))
					{
						continue;
					}
					text = text.TrimStart(new char[0]);
					List<float> list = new List<float>();
					this.ParseCalibratedLine(text, list, logTypeSpecific, indexLookup, divisors, offsets, multipliers, factors);
					if (list.Count == 0)
					{
						continue;
					}
					yield return list;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ParseCalibratedLine(string line, List<float> tableLine, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logTypeSpecific, Dictionary<int, int> indexLookup, string[] divisors, string[] offsets, string[] multipliers, string[] factors)
		{
			// The line is trimmed and passed through a pattern replacement before it is split, in
			// the same way as in the first reader.
			line = line.Trim();
			line = Regex.Replace(line, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50934), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50944));
			string[] array = line.Split(new char[]
			{
				','
			});
			bool flag = array.Length == 0 || (1 == array.Length && "" == array[0].Trim());
			if (!flag)
			{
				tableLine.AddRange(Enumerable.Repeat<float>(0f, logTypeSpecific.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count));
				string text = array[0].Trim();
				bool flag2 = !Regex.IsMatch(text, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50950));
				// When field 0 fails the pattern, the row is returned with all zeros rather than
				// left empty, so the caller still yields it.
				if (!flag2)
				{
					NumberFormatInfo format = this.NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP();
					float num2 = float.Parse(text, format);
					// Depth is the first field times 3.2808. For example, 2 becomes 6.5616.
					tableLine[this.columnIndexes[ColumnType.Depth]] = num2 * 3.2808f;
					bool flag4 = indexLookup.ContainsKey(1);
					if (flag4)
					{
						int i = indexLookup[1];
						// The value for a channel sits two fields to the right of that channel's
						// position in header row 1.
						text = array[i + 2].Trim();
						num2 = float.Parse(text, format);
						// The calibration is (raw − offset) × multiplier ÷ divisor × factor,
						// computed left to right. For example, raw 2.5, offset 0.5, multiplier 10,
						// divisor 4 and factor 2 gives 2 × 10 = 20, then 20 ÷ 4 = 5, then 5 × 2 =
						// 10. A zero divisor gives infinity or NaN, not an exception.
						tableLine[this.columnIndexes[ColumnType.TipPress]] = (num2 - float.Parse(offsets[i], format)) * float.Parse(multipliers[i], format) / float.Parse(divisors[i], format) * float.Parse(factors[i], format);
					}
					// Channel 2 feeds Friction and channel 3 feeds PorePress. A channel absent
					// from header row 1 leaves its cell at zero.
					bool flag5 = indexLookup.ContainsKey(2);
					if (flag5)
					{
						int j = indexLookup[2];
						text = array[j + 2].Trim();
						num2 = float.Parse(text, format);
						tableLine[this.columnIndexes[ColumnType.Friction]] = (num2 - float.Parse(offsets[j], format)) * float.Parse(multipliers[j], format) / float.Parse(divisors[j], format) * float.Parse(factors[j], format);
					}
					bool flag6 = indexLookup.ContainsKey(3);
					if (flag6)
					{
						int k = indexLookup[3];
						text = array[k + 2].Trim();
						num2 = float.Parse(text, format);
						tableLine[this.columnIndexes[ColumnType.PorePress]] = (num2 - float.Parse(offsets[k], format)) * float.Parse(multipliers[k], format) / float.Parse(divisors[k], format) * float.Parse(factors[k], format);
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IEnumerable<List<float>> FFFLOMOICALNGEDMGMMDOJMKKLCPDPIPDNCD(string datFilename, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logTypeSpecific)
		{
			// A file whose name contains this marker is read entirely by the first reader, which
			// opens the file itself.
			if (datFilename.Contains(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107232)))
			{
				foreach (List<float> row in this.HCIGBFPJONIBFPBFFNMFDOFPGPMNBHIKKDGL(datFilename, logTypeSpecific))
				{
					yield return row;
				}
				yield break;
			}
			using (StreamReader reader = new StreamReader(datFilename))
			{
				// This first-line check consumes the line. On a match, the calibrated reader
				// reopens the file and reads it from the start while this reader is still open.
				if (reader.ReadLine() == EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107244))
				{
					foreach (List<float> row in this.HOBOLPNFDPCEHCDMIJLLFNKIGHDPFLIJAPKK(datFilename, logTypeSpecific))
					{
						yield return row;
					}
					yield break;
				}
				// Only one more line is skipped here, because the first header line was already
				// read by the check above.
				reader.ReadLine();
				while (!reader.EndOfStream)
				{
					string text = reader.ReadLine().Trim();
					if ("" == text)
					{
						continue;
					}
					if ('=' == text[0])
					{
						break;
					}
					List<float> list = new List<float>();
					// Unlike the first reader, lines are split without any pattern replacement.
					this.ParsePlainLine(text, list, logTypeSpecific);
					if (list.Count == 0)
					{
						continue;
					}
					yield return list;
				}
			}
		}

		/// <summary>
		/// This member and the next both throw NotSupportedException whenever they are called.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Action<List<float>> GPFKAFAAIDIBDEHNEFCGGIJKAOPILHAKPFBH()
		{
			throw new NotSupportedException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FBGDKCJMLELADCKDKLMPAKBKDNECFCFAIIJG(Action<List<float>> value)
		{
			throw new NotSupportedException();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ParsePlainLine(string line, List<float> tableLine, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logTypeSpecific)
		{
			string[] array = line.Split(new char[]
			{
				','
			});
			bool flag = array.Length == 0 || (1 == array.Length && "" == array[0].Trim());
			if (!flag)
			{
				tableLine.AddRange(Enumerable.Repeat<float>(0f, logTypeSpecific.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count));
				// The field order here differs from the first reader: fields 0 to 3 go to Depth,
				// TipPress, Friction and PorePress. Later fields are checked against the pattern
				// but not stored.
				for (int i = 0; i < array.Length; i++)
				{
					string text = array[i].Trim();
					bool flag2 = !Regex.IsMatch(text, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50958));
					if (flag2)
					{
						// Parsing stops at the first failing field, field 0 included. When field 0
						// fails, the row stays all zeros and is still yielded.
						break;
					}
					float num = float.Parse(text, this.NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP());
					switch (i)
					{
					case 0:
						// Depth is scaled by 3.2808, the same factor the calibrated layout uses.
						tableLine[this.columnIndexes[ColumnType.Depth]] = num * 3.2808f;
						break;
					case 1:
						tableLine[this.columnIndexes[ColumnType.TipPress]] = num;
						break;
					case 2:
						tableLine[this.columnIndexes[ColumnType.Friction]] = num;
						break;
					case 3:
						tableLine[this.columnIndexes[ColumnType.PorePress]] = num;
						break;
					}
				}
			}
		}
	}
}
