/*
 * Loads a point log file into cases of entries grouped by depth, and keeps a running count of set
 * SWL points. Initialize must be called once after construction: it checks the arguments and log
 * type, resolves the specific type set, then calls ReadLog. ReadLog resolves a fresh entry per
 * step, lets it read from the shared stream, and groups consecutive entries that share a depth. It
 * then subscribes to every entry's events. Set and clear events adjust SwlPointsCount, and every
 * change raises SwlPointsChanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Microsoft.Practices.Unity;
using Fennoro.Log.Data;
using LogBase = System.Object;
using IPermeabilityCalculationLog = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK;
using SwlCorrect = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI;
using ISwlCorrect = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.IDissipationTest;
using Log = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH;
using LogTypeSet = DRARENEX.IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP;
using SpecificLogTypeSet = DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI;
using IParameterCalculator = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.ILogVersionDetector;
using LogTypeSetFactory = LogReaders.LogFileParser;

namespace Permeability
{
    public class SwlCheck : LogBase, IPermeabilityCalculationLog
    {
        ///<inheritdoc />
        public IList<IList<SwlCorrect>> Cases { get; private set; }
        /// <inheritdoc />
        public IList<float> Depths { get; private set; }
        /// <inheritdoc />
        public Log ParentLog { get; private set; }
        /// <inheritdoc />
        public string Name { get; private set; }
        /// <summary>
        /// Total SWL points count
        /// </summary>
        public int SwlPointsCount { get; private set; }
        public event EventHandler SwlPointsCountChanged;
        private string _hashsum;
        public string Hashsum { get { return _hashsum; } }
        /// <inheritdoc />
        public LogType LogType { get { return LogTypeSpecific.LogType; } }
        /// <inheritdoc />
        public LogTypeSet LogTypeGeneral { get { return LogTypeSpecific.General; } }
        /// <inheritdoc />
        public SpecificLogTypeSet LogTypeSpecific { get; private set; }
        /// <inheritdoc />
        public event EventHandler SwlPointsChanged;

        private readonly IParameterCalculator Calc;
        private NumberFormatInfo _numFormatter;

        /// <summary>
        /// The calculator is required because Initialize passes it to the log type parser.
        /// </summary>
        public SwlCheck(IParameterCalculator cc)
        {
            if (cc == null)
            {
                throw new ArgumentNullException();
            }

            this.Calc = cc;
        }

        /// <summary>
        /// Only one call is allowed: ParentLog is set below, so a second call throws
        /// InvalidOperationException. The method returns this so the call can be chained.
        /// </summary>
        public LogBase Initialize(Log parent, string name, LogTypeSet type, NumberFormatInfo numFormatter)
        {
            if (ParentLog != null)
            {
                throw new InvalidOperationException();
            }
            if (parent == null)
            {
                throw new ArgumentNullException("Log parent");
            }
            if (numFormatter == null)
            {
                throw new ArgumentNullException("Number Formatter");
            }

            _numFormatter = numFormatter;

            // Only these five time-based log types are accepted. Any other type throws
            // ArgumentException before any state except the formatter is stored.
            if (type.LogType != LogType.HptDissipation &&
                type.LogType != LogType.HptPermeameterTime &&
                type.LogType != LogType.MipHptTime &&
                type.LogType != LogType.FFDHptTime &&
                type.LogType != LogType.OipHptTime)
            {
                throw new ArgumentException();
            }

            ParentLog = parent;
            // The parsed type set is preferred. When Parse returns null, the value returned by the
            // type set's own method is used instead.
            LogTypeSpecific = LogTypeSetFactory.Parse(Calc, name, type.LogType) ?? type.EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP();
            
            // ReadLog uses LogTypeSpecific and ParentLog, so it must run after both are assigned.
            ReadLog(name);

            if (LogTypeSpecific == null)
                throw new InvalidDataException("Invalid file structure");

            return this;
        }
        private void ReadLog(string filename)
        {
            StreamReader file = null;
            List<IList<SwlCorrect>> casePts = new List<IList<SwlCorrect>>();
            // The upper-cased bare file name becomes Name and is also given to every entry.
            string name = Utilities.FileNameHelper.GetFileName(filename).ToUpper(); // Filename without directory
            List<float> depths = new List<float>();
            // NaN means no depth has been seen yet. The first entry that has data sets it.
            float currDepth = float.NaN;

            List<SwlCorrect> currCase = new List<SwlCorrect>();

            Name = name;

            try
            {
                file = new StreamReader(filename);
                while (!file.EndOfStream)
                {
                    // Each entry is a new instance and is handed the same reader. The loop ends
                    // only when that reader reaches the end of the stream.
                    ISwlCorrect newEntry = UnityContainerExtensions.Resolve<ISwlCorrect>(
                        Dependencies.ContainerProvider.GetChildContainer());
                    
                    newEntry.InitLog(LogTypeSpecific, name, file, _numFormatter, this.ParentLog);

                    // Entries with an empty data table are dropped and add no depth or case.
                    if (newEntry.DataTable.Count == 0)
                        continue;

                    // Only consecutive entries are grouped. For example, depths 5, 5, 7 give Cases
                    // [[a,b],[c]] and Depths [5,7]. Depths 5, 7, 5 give three cases, with 5 listed
                    // twice.
                    if (float.IsNaN(currDepth)) currDepth = newEntry.Depth;
                    else if (newEntry.Depth != currDepth)
                    {
                        depths.Add(currDepth);
                        casePts.Add(currCase.AsReadOnly());
                        currCase = new List<SwlCorrect>();
                        currDepth = newEntry.Depth;
                    }

                    currCase.Add((SwlCorrect)newEntry);
                }
            }
            finally
            {
                // The reader is closed even when an entry throws while reading.
                if (file != null) file.Close();
            }

            // This flushes the last group. With no usable entries, Depths and Cases stay empty.
            if (currCase.Count > 0)
            {
                depths.Add(currDepth);
                casePts.Add(currCase.AsReadOnly());
            }

            Depths = depths.AsReadOnly();
            Cases = casePts.AsReadOnly();
            
            // SwlPointsCount starts at zero and changes only through set and clear events raised
            // after these subscriptions.
            foreach(var _case in Cases)
            {
                foreach(var point in _case)
                {
                    point.SwlPointCleared += onSwlPointCleared;
                    point.SwlPointSet += onSwlPointSet;
                    // A plain change only forwards to SwlPointsChanged and leaves the count alone.
                    point.SwlPointChanged += (a, b) => OnSwlPointsChanged();
                }
            }
        }

        #region $Assistance for SwlPointCount
        /// <summary>
        /// Clearing a point lowers the count by one, and setting one raises it by one. Both then
        /// raise the count event.
        /// </summary>
        private void onSwlPointCleared(object sender, EventArgs e)
        {
            SwlPointsCount--;
            OnSwlPointsCountChanged();
        }
        private void onSwlPointSet(object sender, EventArgs e)
        {
            SwlPointsCount++;
            OnSwlPointsCountChanged();
        }

        protected virtual void OnSwlPointsChanged()
        {
            SwlPointsChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// SwlPointsCountChanged fires first, then SwlPointsChanged. This way, listeners of the
        /// general event also see count changes.
        /// </summary>
        protected virtual void OnSwlPointsCountChanged()
        {
            SwlPointsCountChanged?.Invoke(this, EventArgs.Empty);
            OnSwlPointsChanged();
        }
        #endregion
    }
}
