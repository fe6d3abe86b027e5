/*
 * Loads a tab-separated dissipation log for a fixed set of log types, turning each data line into
 * a list of floats whose first entry is the time since the first data line. InitLog must run
 * first: it checks the log type, stores the name and tool, hands the log info on, reads the whole
 * table and then passes the rows on one by one. Depth reads from the first row of the data table
 * afterwards. A chosen SWL point is kept as a row index plus a stored value, and each index change
 * raises one of three events depending on whether the point was cleared, newly set or moved.
 */
using System;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Drawing;
    using System.IO;
    using Fennoro.Log.Data;
    using System.Globalization;
    public class BILEHPIACIBHPMKCJKLHELFJBHNECBNIJHPO : DRARENEX.KPAIEDOKOEOHNBNNCJMCPGPLPPLADECJJHDB, IDissipationTest, KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI, DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
    {
        /// <summary>
        /// Maps an SWL value to a row index in the data table, and must not be null.
        /// </summary>
        private readonly DRARENEX.BFEJACNGGPGGNJLBBBMBIHNGKDNLBHKFNNLE indexFinder;
        private FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH tool;
        /// <summary>
        /// Filled by the static constructor; InitLog rejects any log type outside this list.
        /// </summary>
        private static readonly IList<LogType> SupportedLogTypes;
        /// <summary>
        /// A value of -1 means no SWL point is chosen, and the setter treats any negative value as
        /// "none".
        /// </summary>
        private int swlPointIndex;
        private Point point;
        private float swlValue;
        public BILEHPIACIBHPMKCJKLHELFJBHNECBNIJHPO(Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, DRARENEX.PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH> dataTableFactory, DRARENEX.BFEJACNGGPGGNJLBBBMBIHNGKDNLBHKFNNLE indexFinder) : base(dataTableFactory)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            swlPointIndex = -1;
            point = (new Point(0, 0));
            this.indexFinder = indexFinder ?? throw new ArgumentNullException();
        }

        public void InitLog(DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logInfo, string name, StreamReader reader, NumberFormatInfo numberFormat, FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH tool)
        {
            // The check comes before any state changes, so a rejected log leaves Name and tool as
            // they were.
            if (!SupportedLogTypes.Contains(logInfo.LogType))
            {
                throw new ArgumentException() { };
            }
            this.Name = name;
            this.tool = tool;
            FHMEDPFNLPIJFOEMLDMKGKFDPEPBNJOGPFMB(logInfo);
            // ReadTable parses the whole stream before the first row is passed on, so a bad line
            // throws before any row is added.
            foreach (var row in ReadTable(reader, logInfo, numberFormat))
            {
                LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK.GEODEEOBCDHPAMKNBPHBBNFNHFDCGKOCBJPD(row);
            }
        }
        /// <summary>
        /// Expects "hh:mm:ss:cc" with hundredths in the last field, so "01:02:03:45" gives
        /// (1*60+2)*60+3+0.45 = 3723.45 seconds.
        /// </summary>
        private static float ParseTimeOfDay(string text)
        {
            var parts = text.Split(':');
            // A three-part time such as "12:30:00" is rejected here.
            if (parts.Length != 4)
            {
                throw new InvalidDataException();
            }
            int hours;
            int minutes;
            int seconds;
            int hundredths;
            if (!int.TryParse(parts[0], out hours) || hours < 0 || hours > 23)
            {
                throw new InvalidDataException();
            }
            if (!int.TryParse(parts[1], out minutes) || minutes < 0 || minutes > 59)
            {
                throw new InvalidDataException();
            }
            if (!int.TryParse(parts[2], out seconds) || seconds < 0 || seconds > 59)
            {
                throw new InvalidDataException();
            }
            if (!int.TryParse(parts[3], out hundredths) || hundredths < 0 || hundredths > 99)
            {
                throw new InvalidDataException();
            }
            return (hours * 60 + minutes) * 60 + seconds + 0.01f * hundredths;
        }
        private List<List<float>> ReadTable(StreamReader reader, DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logInfo, NumberFormatInfo numberFormat)
        {
            char[] separators = { '\t' };
            var done = false;
            var startTime = float.NaN;
            var previousTime = 0f;
            var rows = new List<List<float>>();
            bool dataStarted = false;
            bool headerSkipped = false;
            int lineCount = 0;
            while (!reader.EndOfStream && !done)
            {
                string[] fields = reader.ReadLine().Trim().Split(separators);
                float parsed;
                // A blank line before anything has been read is skipped. Once a line has been
                // counted, including a skipped header, a blank line ends the table.
                if (fields.Length == 0 || fields.Length == 1 && fields[0].Equals(""))
                {
                    done = lineCount != 0;
                    lineCount++;
                    continue;
                }
                // Only one header line is skipped, and only before any data, when its second field
                // is not a number. A header with fewer than two fields falls through to the
                // column-count check.
                if (!dataStarted && !headerSkipped && fields.Length >= 2 && !float.TryParse(fields[1], NPOLDBNNIPCNKNBAIHIEFKMEPKEFEKMOJMHD.JHILGEIDAKDJJDGPEGPOGKCLMMHHMJDPGALM, numberFormat, out parsed))
                {
                    headerSkipped = true;
                    lineCount++;
                    continue;
                }
                // Every data line must have exactly as many fields as the log info lists columns.
                if (fields.Length != logInfo.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().Count)
                {
                    throw new InvalidDataException("tabular data have different sizes");
                }
                var row = new List<float>();
                float time;
                // The first field is either a clock time or a plain number of seconds.
                if (fields[0].Contains(@":"))
                {
                    time = ParseTimeOfDay(fields[0]);
                    // From the second clock row on, a full day is added until the time is no
                    // earlier than the previous one. For example, a previous time of 86395
                    // (23:59:55) and a next time of 00:00:05 (5) gives 86405.
                    if (!float.IsNaN(startTime))
                    {
                        for (; time < previousTime; time += 86400f)
                        {
                        }
                    }
                    previousTime = time;
                }
                else
                {
                    if (!float.TryParse(fields[0], NPOLDBNNIPCNKNBAIHIEFKMEPKEFEKMOJMHD.JHILGEIDAKDJJDGPEGPOGKCLMMHHMJDPGALM, numberFormat, out parsed))
                    {
                        throw new InvalidDataException();
                    }
                    time = parsed;
                }
                // The first data row sets the start, so its time column is always 0.
                if (float.IsNaN(startTime))
                {
                    startTime = time;
                }
                row.Add(time - startTime);
                for (int column = 1; column < fields.Length; column++)
                {
                    // "null" in any letter case becomes NaN, and any other text that will not
                    // parse aborts the whole read.
                    if (float.TryParse(fields[column], NPOLDBNNIPCNKNBAIHIEFKMEPKEFEKMOJMHD.JHILGEIDAKDJJDGPEGPOGKCLMMHHMJDPGALM, numberFormat, out parsed))
                    {
                        row.Add(parsed);
                    }
                    else if (fields[column].ToLower() == @"null")
                    {
                        row.Add(float.NaN);
                    }
                    else
                    {
                        throw new InvalidDataException("non-numeric value in the tabular data");
                    }
                }
                rows.Add(row);
                dataStarted = true;
                lineCount++;
            }
            return rows;
        }
        public float Depth
        {
            get
            {
                // An empty table gives NaN instead of an index error.
                var rows = DataTable;
                if (rows.Count == 0)
                {
                    return float.NaN;
                }
                try
                {
                    // The HPT depth column wins when the log type has one. Otherwise the depth
                    // column of the first row is used, less 0.49 for that tool type.
                    if (LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA().ContainsKey(ColumnType.HptDepth))
                    {
                        return rows[0][LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA()[ColumnType.HptDepth]];
                    }
                    if (tool is ENKNCJMPCFMIAAFDFNFBIIJBJIKLOOIJALDO)
                    {
                        return rows[0][LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA()[ColumnType.Depth]] - 0.49f;
                    }
                    return rows[0][LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA()[ColumnType.Depth]];
                }
                catch
                {
                    return rows[0][LogTypeSpecific.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA()[ColumnType.Depth]];
                }
            }
        }

        public int SwlPointIndex
        {
            get
            {
                return swlPointIndex;
            }
            set
            {
                int previous = swlPointIndex;
                // Setting the same index, or a negative index while none is set, does nothing and
                // raises no event.
                if (value == previous || value < 0 && previous < 0)
                {
                    return;
                }
                // Only the upper bound is checked, so any negative value is accepted and stored as
                // "cleared".
                if (value >= DataTable.Count)
                {
                    throw new ArgumentOutOfRangeException();
                }
                // The field is updated before the event is raised, so handlers read the new index.
                swlPointIndex = value;
                if (value < 0)
                {
                    OnSwlPointCleared();
                    return;
                }
                if (previous < 0)
                {
                    OnSwlPointSet();
                    return;
                }
                OnSwlPointChanged();
            }
        }
        public event EventHandler SwlPointCleared;
        protected virtual void OnSwlPointCleared()
        {
            SwlPointCleared?.Invoke(this, EventArgs.Empty);
        }
        public event EventHandler SwlPointSet;
        protected virtual void OnSwlPointSet()
        {
            SwlPointSet?.Invoke(this, EventArgs.Empty);
        }
        public event EventHandler SwlPointChanged;
        protected virtual void OnSwlPointChanged()
        {
            SwlPointChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Value is stored before the index lookup, so if the finder returns an index at or past
        /// the row count, the setter throws but Value is already changed.
        /// </summary>
        public void KFAIKNHEMGICCGPFNJIHDLJLCAIHPHPFAHLN(float value)
        {
            Value = value;
            SwlPointIndex = indexFinder.GDMBGHNBHEIPLLNLOKIJFDAOHHPLANJLJHDJ(DataTable, value);
        }
        public void JMFOCOBGLGHMCKHLLEDBMEEHFIGKNAOKPKOD()
        {
            // This raises SwlPointCleared only if a point was set.
            SwlPointIndex = -1;
        }
        public Point CIAFFBBNBCMAHIBIFAAJEPNENMCFGCFFFOCC()
        {
            return point;
        }
        public void IGDOABHFCACCJODMJJOKMFELPLLEMIDGKCJD(Point value)
        {
            point = value;
        }
        public float Value
        {
            get
            {
                return swlValue;
            }
            set
            {
                swlValue = value;
            }
        }
        static BILEHPIACIBHPMKCJKLHELFJBHNECBNIJHPO()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // Five log types are listed, and the list is wrapped read-only so it cannot be changed
            // after start-up.
            SupportedLogTypes = new List<LogType>
        {
            LogType.HptDissipation, LogType.HptPermeameterTime, LogType.MipHptTime, LogType.FFDHptTime,
            LogType.OipHptTime
        }.AsReadOnly();
        }
    }
}
