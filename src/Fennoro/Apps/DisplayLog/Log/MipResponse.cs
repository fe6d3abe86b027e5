/*
 * Loads a response log file into this float-row data buffer, then derives a peak for each column
 * and reads metadata from an accompanying INF text. OpenMipFile first asks the cleanup detector to
 * recognise the file as MipResponse and then as MipHptTime; the detector's callback records in
 * valueTypeHidden whether the value-type column is hidden. UpdateFirstColumn, which is passed to
 * the row provider in the constructor, prepends a running index to a row unless that flag is set.
 * Once the rows are loaded, the row holding each non-Time column's maximum gives that column's
 * peak as a (time, value) point. The file name then decides how metadata is read: from a section
 * cut out of an old-style INF file, or from an INF text the locator finds. Detectors are set once,
 * either explicitly or lazily through the factory.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Fennoro.Log;
using Fennoro.Log.Data;
// The readable names of this reader are the log model's: the data buffer base, the response-log
// role, the table and its rows, the version detector, the row reader and the detector titles.
using BaseDataBuffer = DRARENEX.KPAIEDOKOEOHNBNNCJMCPGPLPPLADECJJHDB;
using IPathLog = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON;
using ILogTypeSpecific = DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;
using IDataTable = DRARENEX.PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH;
using IDataTableFactory = System.Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, DRARENEX.PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH>;
using IDataCleanup = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ILogVersionDetector;
using ILogFormat = DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI;
using IMipRowProvider = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN;
using IMipDetectors = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.IDetectorList;
using ILogTypeSpecificData = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.IValueTypeTitleProvider;
using BaseLog = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD;
using IFloatRow = DRARENEX.FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL;
using LogValueType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
using CompositionValueTypeTitleChangedEventArgs = DRARENEX.EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK;
using CollectionHelper = Utilities.CollectionHelper;

namespace Fennoro.Apps.DisplayLog.Log
{
    public class MipResponse : BaseDataBuffer, IPathLog, ILogTypeSpecific
    {
        /// <summary>
        /// Group 1 is greedy and the pattern is not anchored at the end, so it captures everything,
        /// directory included, up to the last _CONTINUOUS or _INTERMITTENT. For example,
        /// "C:\d\TOLUENE_CONTINUOUS_01.csv" gives "C:\d\TOLUENE" and "CONTINUOUS".
        /// </summary>
        static Regex cmpdRx  = new Regex(@"^(.+)_(CONTINUOUS|INTERMITTENT)", RegexOptions.IgnoreCase);
        /// <summary>
        /// These key = value patterns run in Multiline mode on the INF text, one key per line. The
        /// lazy capture followed by \s*$ drops spaces around the value.
        /// </summary>
        static Regex concRx  = new Regex(@"^\s*Conc\s*=\s*(.+?)\s*$", RegexOptions.Multiline);
        static Regex cmnRx   = new Regex(@"^\s*Compound\s+Name\s*=\s*(.+?)\s*$", RegexOptions.Multiline);
        static Regex flowRx  = new Regex(@"^\s*Flow\s*=\s*(.+?)\s*$", RegexOptions.Multiline);
        /// <summary>
        /// The "[24hr]" tag after the key is optional, so both forms of the test-date line match.
        /// </summary>
        static Regex dateRx  = new Regex(@"^\s*System\s+Test\s+date\s*(?:\[24hr\])?\s*=\s*(.+?)\s*$", RegexOptions.Multiline | RegexOptions.Compiled);

        /// <summary>
        /// The format is an abbreviated day name, a month name, the day without a leading zero, a
        /// four-digit year and 24-hour time. It is parsed with the invariant culture.
        /// </summary>
        const string TimeFormat = "ddd MMM d yyyy HH:mm:ss";

        private readonly IDataTableFactory dataTableFactory;
        private readonly IMipRowProvider rowProvider;
        private readonly IDataCleanup dataCleanup;
        private readonly Func<IMipDetectors> detectorsFactory;
        private readonly IInfFileLocator infFileLocator;
        /// <summary>
        /// This read-only map goes from column type to (time of the row, peak value). It stays null
        /// until OpenMipFile runs.
        /// </summary>
        private IDictionary<ColumnType, PointF> peaks;
        private string infText;
        private DateTime date;
        private IMipDetectors detectors;
        private ILogTypeSpecificData logTypeSpecific;
        private string compoundName;
        private string concentration;
        private string flow;
        private BaseLog parentLog;
        /// <summary>
        /// This flag is written by the format detector's callback during OpenMipFile. When it is
        /// true, UpdateFirstColumn leaves rows untouched.
        /// </summary>
        private bool valueTypeHidden;
        /// <summary>
        /// This counter starts at 0 and is not reset anywhere in this class, so a second load
        /// continues numbering from where the first stopped.
        /// </summary>
        private int restoreValueTypeIndex;

        /// <summary>
        /// The first factory goes to the base buffer, and the second is kept in dataTableFactory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MipResponse(
            Func<ILogTypeSpecific, IDataTable> dataTableFactory, IDataTableFactory dtFactory,
            IDataCleanup dataClean, IMipRowProvider rowProvider, IInfFileLocator infFileLocator,
            Func<IMipDetectors> detectorsFactory, ILogTypeSpecificData logTypeSpecific) : base(dataTableFactory)
        {
            this.infFileLocator = infFileLocator;
            this.rowProvider = rowProvider;
            this.dataCleanup = dataClean;
            this.dataTableFactory = dtFactory;
            this.detectorsFactory = detectorsFactory;
            this.logTypeSpecific = logTypeSpecific;
            // Title changes from the composed title provider are re-raised by this object through
            // InnerValueTypeTitleChanged.
            this.logTypeSpecific.ValueTypeTitleChanged += this.InnerValueTypeTitleChanged;

            // UpdateFirstColumn is handed to the row provider here, before any file is opened.
            this.rowProvider.FBGDKCJMLELADCKDKLMPAKBKDNECFCFAIIJG(this.UpdateFirstColumn);
        }

        public IDictionary<ColumnType, PointF> Peaks { get { return this.peaks; } }
        public string InfText { get { return this.infText; } }
        public DateTime Date { get { return this.date; } }

        /// <summary>
        /// This is a one-shot setup. A second call throws InvalidOperationException, and null
        /// detectors throw ArgumentNullException; parentLog may be null. It returns this so calls
        /// can be chained.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IPathLog InitDetectorsAndParent(IMipDetectors detectors, BaseLog parentLog)
        {
            if (this.detectors != null) { throw new InvalidOperationException(); }
            if (detectors == null) { throw new ArgumentNullException(); }

            this.detectors = detectors;
            this.parentLog = parentLog;

            this.logTypeSpecific.Initialize(this.detectors, LogTypeSpecific);

            return this;
        }

        public BaseLog ParentLog { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.parentLog; } }

        public IMipDetectors Detectors {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // On first access without an explicit setup, the factory builds the detectors, the
                // parent is left null, and HideBaseline instruments them. Explicitly supplied
                // detectors skip that instrumenting.
                if (this.detectors == null) {
                    this.InitDetectorsAndParent(this.detectorsFactory.Invoke(), null);
                    HideBaseline.Instrument(this.detectors);
                }
                return this.detectors;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetValueTypeTitle(LogValueType valueType)
        {
            return this.logTypeSpecific.GetValueTypeTitle(valueType);
        }

        public string CompoundName {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.compoundName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.compoundName = value;
                this.OnCompoundNameChanged();
            }
        }

        public event EventHandler CompoundNameChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnCompoundNameChanged()
        {
            var handler = this.CompoundNameChanged;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        public string Concentration {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.concentration; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.concentration = value;
                this.OnConcentrationChanged();
            }
        }

        public event EventHandler ConcentrationChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnConcentrationChanged()
        {
            var handler = this.ConcentrationChanged;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        public string Flow {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.flow; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                this.flow = value;
                this.OnFlowChanged();
            }
        }

        public event EventHandler FlowChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnFlowChanged()
        {
            var handler = this.FlowChanged;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MipResponse OpenMipFile(string filename)
        {
            // Both detection attempts run the callback, so valueTypeHidden holds the last reported
            // value. The callback answers 0 when hidden and 1 otherwise.
            Func<LogType, ILogFormat> loadAs = lt => this.dataCleanup.BAJBIENKIBPPOHNPPLCFEGFBELIENBGFDOHL(filename, lt, hh => {
                this.valueTypeHidden = hh;
                if (hh) { return 0; }
                return 1;
            });
            // MipHptTime is tried only when detection as MipResponse returns null.
            var logType = loadAs(LogType.MipResponse) ?? loadAs(LogType.MipHptTime);
            if (logType == null) {
                throw new InvalidDataException("failed to determine log type");
            }
            // Only the file name, without its directory, becomes the upper-cased log name.
            this.Name = Path.GetFileName(filename).ToUpper();
            this.FHMEDPFNLPIJFOEMLDMKGKFDPEPBNJOGPFMB(logType);
            // Rows read for the detected format are passed on one list at a time.
            foreach (List<float> row in this.rowProvider.FFFLOMOICALNGEDMGMMDOJMKKLCPDPIPDNCD(filename, logType)) {
                LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK.GEODEEOBCDHPAMKNBPHBBNFNHFDCGKOCBJPD(row);
            }
            var dt = this.DataTable;
            // The type is checked again after loading, so a format of any other type is rejected
            // even though it was returned.
            if (logType.LogType != LogType.MipResponse &&
                    logType.LogType != LogType.MipHptTime) {
                throw new ArgumentException("failed to open MipResponse (invalid log format)");
            }

			// Aggregate without a seed throws on an empty sequence, so an empty table gets an
			// empty peak map instead.
			if(dt.Count == 0)
			{
				this.peaks = CollectionHelper.AsReadOnly<ColumnType, PointF>(new Dictionary<ColumnType, PointF>());
			}
			else
			{
				// NaN always loses: a=3 with b=NaN gives a, and both NaN gives b. Ties go to b,
				// the later row.
				Func<ColumnType, IFloatRow, IFloatRow, IFloatRow> maxRow =
					(ct, a, b) => {
							float aVal = a.GetColumn(ct);
							float bVal = b.GetColumn(ct);
							if(float.IsNaN(aVal)) { return b; }
							if(float.IsNaN(bVal)) { return a; }
							return aVal > bVal ? a : b;
						};

				//for each column of the datatable, select the row holding its maximum value.
				//will return one row for each column
				var aggregatedList = from ct in logType.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP()
				                     where ct != ColumnType.Time
				                     select new { Col = ct, Row = dt.Aggregate((a, b) => maxRow(ct, a, b)) };

				// The query is lazy, so ToDictionary drives one full scan of the table per column.
				// ToDictionary throws if the format yields a column type twice.
				this.peaks = CollectionHelper.AsReadOnly<ColumnType, PointF>(aggregatedList.ToDictionary(r => r.Col, r => new PointF(r.Row.GetColumn(ColumnType.Time), r.Row.GetColumn(r.Col))));
			}

			{
				// The match runs on the full path, so the INF name built from group 1 keeps the
				// log's directory.
				var match = cmpdRx.Match(filename);
                if (match.Success) {
                    // The regex ignores case, so group 2 is lower-cased before it is compared.
                    this.infText = this.LoadOldInf(
                        match.Groups[2].Value.ToLower() == "continuous" ? ResponseTestTime.Continuous : ResponseTestTime.Intermittent,
                        match.Groups[1].Value);

                    // Only a section actually found is parsed, so compound name, concentration,
                    // flow and date keep their old values otherwise.
                    if (this.infText != null) { this.ResponseInfParseUsingInfText(); }
                } else {
                    this.infText = this.infFileLocator.TryInfFile(filename);
                    if (this.infText != null) {
                        this.MipInfParseUsingInfText();
                    }
                }
				return this;
			}
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string LoadOldInf(ResponseTestTime time, string cmpdnn)
        {
            // The name is resolved relative to the process's current directory unless cmpdnn
            // already holds a rooted path.
            string fn = cmpdnn + ".INF";
            int start = -1;
            int end = -1;
            string timeStr = (time == ResponseTestTime.Continuous ? "Contin" : "Intermittent");
            // The braces are doubled because of string.Format. The header needs an m/d/yyyy date,
            // then "System Test Report" with "(Contin)" or "(Intermittent)".
            string pattern = string.Format(@"^(\d{{1,2}}/\d{{1,2}}/\d{{4}})\s+System\s+Test\s+Report\s+\({0}\)", timeStr);
            string ender = string.Format(@"^{0}\s+Dilution\s+Ratio=(.+)$", timeStr);
            // A missing or unreadable file yields null rather than an exception.
            if (!File.Exists(fn)) { return null; }
            string[] lines;
            try {
                lines = File.ReadAllLines(fn);
            } catch {
                return null;
            }

            for (int i = 0; i < lines.Length; i++) {
                if (lines[i] == ender) {
                    return lines[i];
                }
                if (Regex.IsMatch(lines[i], pattern)) {
                    start = i;
                    bool lastWasEmpty = false;

                    // The scan starts on the header line itself. A blank line after text adds one,
                    // while a blank line right after another blank resets the count to 1. For the
                    // lines header, A, "", B, "", C, "" the counts go 1, 2, 3, and the scan stops
                    // just past the third blank.
                    for (int emptyCount = 0; i < lines.Length && emptyCount < 3; i++) {
                        if (lines[i] == string.Empty) {
                            if (lastWasEmpty) { emptyCount = 1; } else { emptyCount++; }
                            lastWasEmpty = true;
                        } else {
                            lastWasEmpty = false;
                        }
                    }
                    // end is the last line consumed: the third counted blank, or the file's last
                    // line if the scan ran out.
                    end = i > lines.Length ? lines.Length - 1 : i - 1;
                    break;
                }
            }
            if (start < 0) { return null; }
            string[] sectionLines = new string[end - start + 1];
            Array.Copy(lines, start, sectionLines, 0, sectionLines.Length);


            // ReadAllLines strips line endings, so joining with "\n" lets the Multiline patterns'
            // ^ and $ work on each line.
            return string.Join("\n", sectionLines);
        }

        /// <summary>
        /// Fields are written directly, bypassing the setters, so no change events fire while
        /// loading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResponseInfParseUsingInfText()
        {
            Match m;
            if ((m = cmnRx.Match(this.infText)).Success) {
                this.compoundName = m.Groups[1].Value;
            }
            if ((m = concRx.Match(this.infText)).Success) {
                this.concentration = m.Groups[1].Value;
            }
            if ((m = flowRx.Match(this.infText)).Success) {
                this.flow = m.Groups[1].Value;
            }
            if ((m = dateRx.Match(this.infText)).Success) {
                try {
                    // A missing or malformed date falls back to DateTime with zero ticks.
                    this.date = DateTime.ParseExact(m.Groups[1].Value, TimeFormat, DateTimeFormatInfo.InvariantInfo);
                } catch (FormatException) {
                    this.date = new DateTime(0);
                }
            } else {
                this.date = new DateTime(0);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MipInfParseUsingInfText()
        {
            Match m = MipMonths.SystemStartedRx.Match(this.infText);
            if (m.Success) {
                int monthNum = 0;
                // Month abbreviations are compared with exact, case-sensitive equality, and list
                // index 0 becomes month 1.
                for(int i = 0; i < MipMonths.ThreeLetterMonths.Count; i++) {
                    if(string.Equals(m.Groups[2].Value, MipMonths.ThreeLetterMonths[i])) {
                        monthNum = i+1;
                        break;
                    }
                }
                // If no abbreviation matched, monthNum stays 0 and the DateTime constructor throws
                // ArgumentOutOfRangeException. Groups 4, 3, 5 and 6 supply year, day, hour and
                // minute, and seconds are always 0.
                this.date = new DateTime(int.Parse(m.Groups[4].Value), monthNum, int.Parse(m.Groups[3].Value),
                        int.Parse(m.Groups[5].Value), int.Parse(m.Groups[6].Value), 0);
                return;
            }
            this.date = new DateTime(0);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InnerValueTypeTitleChanged(object sender, CompositionValueTypeTitleChangedEventArgs e)
		{
			// The change is re-raised through the base class with a value taken from the event
			// args.
			this.OnValueTypeTitleChanged(e.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateFirstColumn(List<float> row)
		{
			if(this.valueTypeHidden)
			{
				return;
			}
			// Every existing value shifts one place right. For example, the row [1.5, 2.0] with
			// the counter at 4 becomes [4, 1.5, 2.0], and the counter moves to 5.
			row.Insert(0, (float)this.restoreValueTypeIndex);
			++this.restoreValueTypeIndex;
		}
	}
}
