using System;
using System.Collections.Generic;
using System.Linq;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// Adds logs to the multi-log of a presenter (overlay or cross-section): one log from the
    /// single view or the file panel, or several picked in the add-logs dialog. A log whose type
    /// does not fit the logs already there is left out. LogsAdded is raised once per call that
    /// added at least one log.
    /// </summary>
    public class JIGBPENCCAMBMLJEEMBIEKBALJHGLBKKDGBH
    {
        private readonly ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO logProvider;
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO multiLog;
        private string name;
        private int layoutIndex;
        private bool initialized;

        public event EventHandler LogsAdded;

        public event EventHandler MultiLogChanged;

        public JIGBPENCCAMBMLJEEMBIEKBALJHGLBKKDGBH(ILJDFBLPKLJCBCHLLOIBEBLONJIKFFIJKKPO logProvider)
        {
            if (logProvider == null)
            {
                throw new ArgumentNullException();
            }
            this.logProvider = logProvider;
        }

        /// <summary>
        /// Names the presenter the logs go to and the default layout its graph takes (-1: none).
        /// </summary>
        public JIGBPENCCAMBMLJEEMBIEKBALJHGLBKKDGBH Initialize(string name, int layoutIndex)
        {
            if (initialized)
            {
                throw new InvalidOperationException();
            }
            initialized = true;
            this.name = name;
            this.layoutIndex = layoutIndex;
            return this;
        }

        public string Name
        {
            get { return name; }
        }

        public int LayoutIndex
        {
            get { return layoutIndex; }
        }

        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO MultiLog
        {
            get { return multiLog; }
        }

        public void CGHOONAADOOLEPGIGGALBGOOOIFMGBKLAEPC(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO value)
        {
            if (ReferenceEquals(multiLog, value))
            {
                return;
            }
            multiLog = value;
            if (MultiLogChanged != null)
            {
                MultiLogChanged(this, EventArgs.Empty);
            }
        }

        public bool AddLog(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH log)
        {
            return AddLogs(new[] { log });
        }

        /// <summary>
        /// Lets the user pick logs of one type and adds them.
        /// </summary>
        public bool AddLogs()
        {
            IEnumerable<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> logs = logProvider.ShowAddLogs();
            return logs != null && AddLogs(logs);
        }

        public bool AddLogs(IEnumerable<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> logs)
        {
            if (multiLog == null)
            {
                return false;
            }
            bool added = false;
            foreach (var log in logs.Where(l => l != null))
            {
                if (multiLog.Logs.Contains(log) || !multiLog.Logs.LogIsCompatible(log))
                {
                    continue;
                }
                multiLog.Logs.Add(log);
                added = true;
            }
            if (added && LogsAdded != null)
            {
                LogsAdded(this, EventArgs.Empty);
            }
            return added;
        }
    }
}
