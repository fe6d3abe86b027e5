/*
 * Loads one log and its header. InitLog takes the log's name from the file name, reads float rows
 * through the injected reader and passes each one on, then stores two header texts and parses the
 * first of them. ParseInfText reads only the lines above the first data-start line and fills in
 * the coordinates, date, text fields and version from keyed lines. Fields with no matching line
 * keep what they held before: zero coordinates, the zero-tick date and null strings on a fresh
 * object. GetFormattedLatLong and ToDegreesMinutesSeconds turn the stored decimal degrees into
 * degree-minute-second text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DRARENEX;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
	public class LBHGILJGMBBILFKBEGHCJLIAGLAKMOBJNFFF : KPAIEDOKOEOHNBNNCJMCPGPLPPLADECJJHDB, EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN, NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
	{
		private static readonly Regex HeaderEntryRegex;

		private static readonly Regex DataStartRegex;

		private double longitude;

		private double latitude;

		private string infText;

		private string timInfText;

		private DateTime date;

		private string company;

		private string operatorName;

		private string projectId;

		private string client;

		private string version;

		private string location;

		private MEFNLJEGIJIBPICMBMHPDJHPINCGOGOPNJJG additionalData;

		/// <summary>
		/// The reader passed to the constructor. InitLog pulls rows from it, and ParseInfText takes
		/// the format provider for coordinate parsing from it.
		/// </summary>
		protected readonly NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN GKIPKMBJHBMDKHCDEHPGADPPLEKANNMMMBHF;

		/// <summary>
		/// The header regex and the switch in ParseInfText both compare these keys
		/// case-sensitively. A key added here also needs a case in that switch, or its lines are
		/// matched and then ignored.
		/// </summary>
		private static class HeaderKeys
		{
			public const string Latitude = "LATITUDE";

			public const string Longitude = "LONGITUDE";

			public const string Company = "COMPANY";

			public const string Operator = "OPERATOR";

			public const string ProjectId = "PROJECT ID";

			public const string Client = "CLIENT";

			public const string Location = "LOCATION";

			/// <summary>
			/// Joined in this order into the alternation of HeaderEntryRegex. The outer static
			/// constructor reads it, which runs HeaderKeys' static constructor first.
			/// </summary>
			public static readonly IList<string> Prefixes;

			static HeaderKeys()
			{
				HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
				Prefixes = new List<string> { Latitude, Longitude, Company, Operator, ProjectId, Client, Location }.AsReadOnly();
			}
		}

		public double Longitude
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return longitude;
			}
		}

		public double Latitude
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return latitude;
			}
		}

		public virtual DateTime Date
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return date;
			}
		}

		public string InfText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return infText;
			}
		}

		public string TimInfText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return timInfText;
			}
		}

		public virtual string Company
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return company;
			}
		}

		public virtual string Operator
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return operatorName;
			}
		}

		public virtual string ProjectID
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return projectId;
			}
		}

		public virtual string Client
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return client;
			}
		}

		public virtual string Location
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return location;
			}
		}

		public string Version
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return version;
			}
		}

		public bool IsDisposed
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
		}

		public MEFNLJEGIJIBPICMBMHPDJHPINCGOGOPNJJG AdditionalData
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return additionalData;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				additionalData = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static LBHGILJGMBBILFKBEGHCJLIAGLAKMOBJNFFF()
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			// Group 1 is the matched key, the one the switch in ParseInfText compares. Group 2 is the rest of the line after
			// any further colons. It keeps a trailing '\r' when the text has CRLF line ends,
			// because the lines are split on '\n' only.
			HeaderEntryRegex = new Regex("^(" + string.Join("|", HeaderKeys.Prefixes.ToArray<string>()) + "):*(.*)$", RegexOptions.Multiline | RegexOptions.Compiled);
			// ParseInfText stops at the first line matching this, so keyed lines below it are
			// never seen.
			DataStartRegex = new Regex("^[1-5][0-9]{5}${1}", RegexOptions.Multiline | RegexOptions.Compiled);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LBHGILJGMBBILFKBEGHCJLIAGLAKMOBJNFFF(Func<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH> dataTableFactory, NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN reader) : base(dataTableFactory)
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			// Zero ticks is the value Date keeps when the header has no date line.
			date = new DateTime(0L);
			GKIPKMBJHBMDKHCDEHPGADPPLEKANNMMMBHF = reader;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void InitLog(string fileName, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI format, string infFileText, string timInfFileText, string extra)
		{
			// Only the file part of the path is kept, upper-cased, so "c:\data\line01.dt1" becomes
			// "LINE01.DT1".
			Name = System.IO.Path.GetFileName(fileName).ToUpper();
			FHMEDPFNLPIJFOEMLDMKGKFDPEPBNJOGPFMB(format);
			// Each row is handed on in read order before any header text is parsed, so rows load
			// even when infFileText is null.
			foreach (List<float> item in GKIPKMBJHBMDKHCDEHPGADPPLEKANNMMMBHF.FFFLOMOICALNGEDMGMMDOJMKKLCPDPIPDNCD(fileName, format))
			{
				LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK.GEODEEOBCDHPAMKNBPHBBNFNHFDCGKOCBJPD(item);
			}
			infText = infFileText;
			timInfText = timInfFileText;
			// With a null header, the coordinates, date and text fields keep whatever they held
			// before.
			if (infText != null)
			{
				ParseInfText();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ParseInfText()
		{
			// Each header line is tried against both the key regex and the date regex. Lines
			// matching neither are dropped, and a line matching both is treated as a key line
			// only.
			aa<Match, Match>[] array = (from l in infText.Split('\n').TakeWhile(line => !DataStartRegex.IsMatch(line))
				select new aa<Match, Match>(HeaderEntryRegex.Match(l), NPOLDBNNIPCNKNBAIHIEFKMEPKEFEKMOJMHD.DDNCAFALEOOFEBJMHBNDNHAHDDBMPKAMEMBB.Match(l)) into m
				where m.SimpleMatch.Success || m.DateMatch.Success
				select m).ToArray();
			foreach (aa<Match, Match> m2 in array)
			{
				aa<Match, Match> m = m2;
				if (!m.SimpleMatch.Success)
				{
					// The month is the 1-based position of the matched name in the month list, so
					// the third entry gives 3.
					int num = NPOLDBNNIPCNKNBAIHIEFKMEPKEFEKMOJMHD.BNDKPDPDFNDOKNBKFFEIOAOLPGEALNKIJJIA.TakeWhile((string s) => !string.Equals(s, m.DateMatch.Groups[2].Value)).Count() + 1;
					// Groups 4, 3, 5 and 6 give year, day, hour and minute, and seconds are set to
					// zero. When several date lines appear, the last one wins.
					date = new DateTime(int.Parse(m.DateMatch.Groups[4].Value), num, int.Parse(m.DateMatch.Groups[3].Value), int.Parse(m.DateMatch.Groups[5].Value), int.Parse(m.DateMatch.Groups[6].Value), 0);
					continue;
				}
				double result;
				switch (m.SimpleMatch.Groups[1].Value)
				{
				case HeaderKeys.Latitude:
					// Group 2 starts right after the colons, so any leading space is left for
					// TryParse to handle. If parsing fails, the earlier value stays, which is zero
					// unless set before.
					if (double.TryParse(m.SimpleMatch.Groups[2].Value, NPOLDBNNIPCNKNBAIHIEFKMEPKEFEKMOJMHD.JHILGEIDAKDJJDGPEGPOGKCLMMHHMJDPGALM, GKIPKMBJHBMDKHCDEHPGADPPLEKANNMMMBHF.NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP(), out result))
					{
						latitude = result;
					}
					break;
				case HeaderKeys.Longitude:
					if (double.TryParse(m.SimpleMatch.Groups[2].Value, NPOLDBNNIPCNKNBAIHIEFKMEPKEFEKMOJMHD.JHILGEIDAKDJJDGPEGPOGKCLMMHHMJDPGALM, GKIPKMBJHBMDKHCDEHPGADPPLEKANNMMMBHF.NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP(), out result))
					{
						longitude = result;
					}
					break;
				// Text values are stored as matched, including any leading spaces.
				case HeaderKeys.Company:
					company = m.SimpleMatch.Groups[2].Value;
					break;
				case HeaderKeys.Operator:
					operatorName = m.SimpleMatch.Groups[2].Value;
					break;
				case HeaderKeys.ProjectId:
					projectId = m.SimpleMatch.Groups[2].Value;
					break;
				case HeaderKeys.Client:
					client = m.SimpleMatch.Groups[2].Value;
					break;
				case HeaderKeys.Location:
					location = m.SimpleMatch.Groups[2].Value;
					break;
				}
			}
			// The version is set only when this banner appears anywhere in the text, not just in
			// the header lines; otherwise Version keeps its prior value.
			if (Regex.IsMatch(infText, "GPR Systems v.(.*) - EKKO_Pro"))
			{
				Match match = Regex.Match(infText, "EKKO_Pro v\\.?\\s?[0-9]+\\.[0-9]+[a-z]?");
				// Takes the second space-separated piece of the match, so a match ending in "
				// v.2.3" with no other space yields "v.2.3".
				version = match.Value.Split(' ')[1];
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string GetFormattedLatLong()
		{
			// For latitude 45.5 and longitude -122.25, the result is "45° 30' 0'' N122° 15' 0''
			// W": each segment ends in a space before its letter, and no separator follows the
			// letter.
			StringBuilder stringBuilder = new StringBuilder();
			int num;
			int num2;
			int num3;
			ToDegreesMinutesSeconds(latitude, out num, out num2, out num3);
			stringBuilder.AppendFormat("{0}° {1}' {2}'' ", num, num2, num3);
			// The hemisphere letter is added only when some part is nonzero, so a coordinate of
			// exactly zero leaves its segment ending in a space with no letter.
			if (num != 0 || num2 != 0 || num3 != 0)
			{
				stringBuilder.Append((latitude > 0.0) ? "N" : "S");
			}
			ToDegreesMinutesSeconds(longitude, out num, out num2, out num3);
			stringBuilder.AppendFormat("{0}° {1}' {2}'' ", num, num2, num3);
			if (num != 0 || num2 != 0 || num3 != 0)
			{
				stringBuilder.Append((longitude > 0.0) ? "E" : "W");
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// The sign is dropped and only magnitudes are returned; the caller picks the hemisphere
		/// letter. For 12.3456, degrees is 12; the fraction 0.3456 times 60 is 20.736, giving 20
		/// minutes; then 0.736 times 60 is 44.16, which rounds to 44 seconds.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ToDegreesMinutesSeconds(double value, out int degrees, out int minutes, out int seconds)
		{
			degrees = (int)Math.Floor(Math.Abs(value));
			double num = Math.Abs(value);
			num = (num - Math.Floor(num)) * 60.0;
			minutes = (int)Math.Floor(num);
			num = (num - Math.Floor(num)) * 60.0;
			seconds = (int)Math.Round(num);
		}
	}
}
