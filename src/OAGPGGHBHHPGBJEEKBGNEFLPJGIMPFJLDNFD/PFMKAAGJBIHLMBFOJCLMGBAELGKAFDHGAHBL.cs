/*
 * Keeps a name that can be set only once and a multi-log object whose Logs collection it edits in
 * place. Replacing the multi-log raises MultiLogChanged, but removing logs raises nothing here, so
 * a listener that must see removals has to watch the collection itself.
 */
using System;
using System.Linq;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// The log list of a multi-log view: which logs its graph holds, and taking one or all of
    /// them out again.
    /// </summary>
    public class PFMKAAGJBIHLMBFOJCLMGBAELGKAFDHGAHBL
    {
        private string name;
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO multiLog;

        public event EventHandler MultiLogChanged;

        /// <summary>
        /// Sets the name once and returns this for chaining. A second call throws
        /// InvalidOperationException, even with the same name. A null name throws
        /// ArgumentNullException and leaves the name unset.
        /// </summary>
        public PFMKAAGJBIHLMBFOJCLMGBAELGKAFDHGAHBL HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(string presenterName)
        {
            if (name != null)
            {
                throw new InvalidOperationException();
            }
            if (presenterName == null)
            {
                throw new ArgumentNullException();
            }
            name = presenterName;
            return this;
        }

        public string Name
        {
            get { return name; }
        }

        public IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO MultiLog
        {
            get { return multiLog; }
        }

        /// <summary>
        /// Compares by reference, so assigning the current object again, or null while none is set,
        /// raises no event.
        /// </summary>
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

        public bool RemoveLog(DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log)
        {
            return multiLog != null && multiLog.Logs.Remove(log);
        }

        /// <summary>
        /// Clear runs only when the list has items, so an empty list or a missing multi-log does
        /// nothing.
        /// </summary>
        public void RemoveAll()
        {
            if (multiLog != null && multiLog.Logs.Any())
            {
                multiLog.Logs.Clear();
            }
        }
    }
}
