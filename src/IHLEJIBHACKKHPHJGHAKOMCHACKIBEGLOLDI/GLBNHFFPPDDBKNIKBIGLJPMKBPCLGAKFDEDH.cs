/*
 * Wraps a dissipation log so it can be shown and edited in a window. After Initialize binds the
 * log and its parent log graph, the object passes the log's data through, builds a single-case
 * graph and a multi-case graph over it, and restores stored SWL points and manual SWL pressure
 * nodes from the parent's additional data. The log's SWL change events are raised again as this
 * object's own events, and each point change sets a dirty flag that SaveSwlData and LoadSwlData
 * clear. ShowForm creates one form on demand and drops it on closing; Dispose releases both
 * graphs, and the members that check the disposed flag throw after that.
 */
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Fennoro.Apps.DisplayLog;
using Fennoro.Log.Data;
using Fennoro.Log.Data.CustomDataSets;
using GARRARIX;
using DRARENEX;
using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Implements the same log interface it wraps and passes most members through to the inner log,
    /// so it can stand wherever a log is expected.
    /// </summary>
    public class GLBNHFFPPDDBKNIKBIGLJPMKBPCLGAKFDEDH : DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC, NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK, IDisposable
    {
        /// <summary>
        /// Set once by Initialize and null until then, so the pass-through properties that
        /// dereference it without a check throw NullReferenceException before Initialize.
        /// </summary>
        private NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK log;

        private IGKOLJBDCJAEKIJOOPEJMPHBEJKJACCDGOEA singleCaseGraph;

        private JOCGJBNBIBOEINFHDCNIJLOPPNJPOLINEIOM multiCaseGraph;

        /// <summary>
        /// Supplies the file path for the save prompt, the additional data where SWL sets are
        /// stored, and the hydrostatic data holding user pressure nodes.
        /// </summary>
        private ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC parentLogGraph;

        private bool printAllCases;

        /// <summary>
        /// Null while no window is open; ShowForm creates it and Form_FormClosing clears it.
        /// </summary>
        private HOMGLEIOHKIPBHOAMHFBBBENKOJANHIBHGCF form;

        /// <summary>
        /// Set by Dispose and never reset; several members check it and throw
        /// ObjectDisposedException.
        /// </summary>
        [NonSerialized]
        private bool disposed;

        private PrintType printType;

        private Size formSize;

        private Point formLocation;

        private FormWindowState formWindowState;

        private EventHandler swlPointsCountChanged;

        private EventHandler swlPointsChanged;

        /// <summary>
        /// True after the log reports an SWL point change, until a save, a load with data, or a
        /// declined save prompt clears it.
        /// </summary>
        private bool swlPointsDirty;

        public PrintType PrintType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return printType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                printType = value;
            }
        }

        public Size FormSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return formSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                formSize = value;
            }
        }

        public Point FormLocation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return formLocation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                formLocation = value;
            }
        }

        public FormWindowState FormWindowState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return formWindowState;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                formWindowState = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GLBNHFFPPDDBKNIKBIGLJPMKBPCLGAKFDEDH()
        {
            IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // A new instance defaults to the single-case dissipation print type with a normal
            // window state and zero size and location.
            PrintType = PrintType.HptDissipationSingleCase;
            FormSize = new Size(0, 0);
            FormLocation = new Point(0, 0);
            FormWindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// May be called only once per instance, and returns this so that construction and binding
        /// can be chained.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GLBNHFFPPDDBKNIKBIGLJPMKBPCLGAKFDEDH Initialize(NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK dissipationLog, ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC logGraph)
        {
            // A second call would subscribe to the log's events twice and replace both graphs, so
            // it is rejected.
            if (log != null)
            {
                throw new InvalidOperationException();
            }
            // The parent is assigned first, so a null dissipationLog throws after parentLogGraph
            // is set but leaves log null, and the call can still be repeated.
            parentLogGraph = logGraph ?? throw new ArgumentNullException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(51448));
            log = dissipationLog ?? throw new ArgumentNullException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(51464));
            // Subscribed before loading; LoadSwlData clears the dirty flag when it finds data, so
            // change events raised while restoring points do not leave the log marked dirty.
            log.SwlPointsCountChanged += Log_SwlPointsCountChanged;
            log.SwlPointsChanged += Log_SwlPointsChanged;
            // Both graphs wrap the same log instance, so edits through either one act on the same
            // cases.
            singleCaseGraph = new MNKGDPLCIDMFBAPKOHIMJEPOFAMNALLDKDCF(log);
            multiCaseGraph = new Fennoro.Log.Viewer.WindowsUI.Logs.Markup.TypeSpecific.ValueGraphMarkup(log);
            // SWL points are restored before the manual pressure nodes, and both calls pass true
            // and false for the two load flags.
            LoadSwlData(true, false);
            LoadManualSwlData(true, false);
            return this;
        }

        public IGKOLJBDCJAEKIJOOPEJMPHBEJKJACCDGOEA SingleCaseGraph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return singleCaseGraph;
            }
        }

        public JOCGJBNBIBOEINFHDCNIJLOPPNJPOLINEIOM MultiCaseGraph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return multiCaseGraph;
            }
        }

        public LogType LogType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return log.LogType;
            }
        }

        public IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP LogTypeGeneral
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return log.LogTypeGeneral;
            }
        }

        public GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI LogTypeSpecific
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return log.LogTypeSpecific;
            }
        }

        public IList<IList<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI>> Cases
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return log.Cases;
            }
        }

        public IList<float> Depths
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return log.Depths;
            }
        }

        /// <summary>
        /// Guarded by the disposed flag in both directions, unlike the plain pass-through
        /// properties.
        /// </summary>
        public bool PrintAllCases
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (disposed)
                {
                    throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(51482));
                }
                return printAllCases;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (disposed)
                {
                    throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(51520));
                }
                printAllCases = value;
            }
        }

        /// <summary>
        /// With askUser set, it saves only when points are dirty and the user confirms. Without it,
        /// it saves whenever any SWL points exist, even if nothing changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveSwlData(bool askUser)
        {
            // With no SWL points, nothing is written and the dirty flag is left as it is.
            if (log.SwlPointsCount == 0)
            {
                return;
            }
            if (askUser)
            {
                // Nothing has changed since the last load or save, so no prompt is shown.
                if (!SwlPointsDirty)
                {
                    return;
                }
                // The prompt names only the file part of the parent's path. Any answer other than
                // Yes drops the changes by clearing the flag, so the user is not asked again until
                // the points change.
                if (MessageBox.Show(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(51558) + Path.GetFileName(parentLogGraph.FilePath) + FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(51686), FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(51694), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    SwlPointsDirty = false;
                    return;
                }
            }
            // Outer key is the point's X, inner key its Y. For example, points (0,3) = 1.5 and
            // (0,7) = 2.0 give {0: {3: 1.5, 7: 2.0}}.
            Dictionary<int, IDictionary<int, float>> dictionary = new Dictionary<int, IDictionary<int, float>>();
            foreach (IList<KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI> @case in log.Cases)
            {
                foreach (KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI item in @case)
                {
                    // Items with a negative SwlPointIndex are not SWL points and are left out of
                    // the saved set.
                    if (item.SwlPointIndex >= 0)
                    {
                        Point point = item.CIAFFBBNBCMAHIBIFAAJEPNENMCFGCFFFOCC();
                        if (!dictionary.ContainsKey(point.X))
                        {
                            dictionary[point.X] = new Dictionary<int, float>();
                        }
                        // If two items report the same point, the one visited later overwrites the
                        // earlier value.
                        dictionary[point.X][point.Y] = item.Value;
                    }
                }
            }
            parentLogGraph.AdditionalData.SaveSwlDataSet(new SwlDataSet(dictionary));
            SwlPointsDirty = false;
        }

        /// <summary>
        /// Indexes log.Cases directly with the stored keys and no range check, so a stored set must
        /// match the current case and item layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadSwlData(bool primaryFlag, bool secondaryFlag)
        {
            // A null parent, null additional data or no stored set means nothing is loaded and the
            // dirty flag stays unchanged.
            SwlDataSet swlDataSet = parentLogGraph?.AdditionalData?.LoadSwlDataSet(primaryFlag, secondaryFlag);
            if (swlDataSet?.DataPoints != null)
            {
                foreach (KeyValuePair<int, IDictionary<int, float>> dataPoint in swlDataSet.DataPoints)
                {
                    foreach (KeyValuePair<int, float> item in dataPoint.Value)
                    {
                        // Each stored pair (case key, item key) picks an item. Its value is
                        // applied first, and then the point (case, item) is set, which SaveSwlData
                        // later reads back as X and Y.
                        log.Cases[dataPoint.Key][item.Key].KFAIKNHEMGICCGPFNJIHDLJLCAIHPHPFAHLN(item.Value);
                        log.Cases[dataPoint.Key][item.Key].IGDOABHFCACCJODMJJOKMFELPLLEMIDGKCJD(new Point(dataPoint.Key, item.Key));
                    }
                }
                // The restored points now match what is stored, so they count as saved.
                SwlPointsDirty = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadManualSwlData(bool primaryFlag, bool secondaryFlag)
        {
            IList<ManualSwlData> list = parentLogGraph?.AdditionalData?.LoadManualSwlDataSet(primaryFlag, secondaryFlag);
            // A null list leaves the current user pressure nodes alone, while an empty list clears
            // them all.
            if (list != null)
            {
                parentLogGraph.HydrostaticData.GetUserPressureNodes().Clear();
                foreach (ManualSwlData item in list)
                {
                    // Each stored entry becomes one node built from its depth and value, with the
                    // third argument always true.
                    parentLogGraph.HydrostaticData.GetUserPressureNodes().Add(new NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB(item.Depth, item.Value, true));
                }
            }
        }

        /// <summary>
        /// Throws after Dispose, whereas the explicit interface ParentLog below returns the same
        /// object without that check.
        /// </summary>
        public ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC ParentLogGraph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (disposed)
                {
                    throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(51706));
                }
                return parentLogGraph;
            }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (disposed)
                {
                    throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(51744));
                }
                return log.Name;
            }
        }

        public int SwlPointsCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return log.SwlPointsCount;
            }
        }

        /// <summary>
        /// Uses a lock-free compare-and-swap loop so that concurrent add and remove calls cannot
        /// lose a subscriber.
        /// </summary>
        public event EventHandler SwlPointsCountChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler eventHandler = swlPointsCountChanged;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    // CompareExchange returns the delegate it found. If another thread changed the
                    // field since it was read, the loop retries with the newer delegate.
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref swlPointsCountChanged, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler eventHandler = swlPointsCountChanged;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref swlPointsCountChanged, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnSwlPointsCountChanged()
        {
            // Does nothing when there are no subscribers.
            swlPointsCountChanged?.Invoke(this, EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(disposing: true);
        }

        /// <summary>
        /// Runs only if Dispose was never called, because an explicit Dispose suppresses
        /// finalization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ~GLBNHFFPPDDBKNIKBIGLJPMKBPCLGAKFDEDH()
        {
            Dispose(disposing: false);
        }

        /// <summary>
        /// Repeated calls return at once. The multi-case graph is released before the single-case
        /// one, and both fields are nulled, so SingleCaseGraph and MultiCaseGraph return null
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (multiCaseGraph != null)
            {
                multiCaseGraph.Dispose();
                multiCaseGraph = null;
            }
            if (singleCaseGraph != null)
            {
                singleCaseGraph.Dispose();
                singleCaseGraph = null;
            }
            disposed = true;
            if (disposing)
            {
                // Finalization is suppressed only on the explicit path; a call from the finalizer
                // does not need it.
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Returns the open form or null, and never creates one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HOMGLEIOHKIPBHOAMHFBBBENKOJANHIBHGCF MANPPPAJDNAHNABNKHGNPABALGCBKPGICPPP()
        {
            if (disposed)
            {
                throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(51782));
            }
            return form;
        }

        /// <summary>
        /// Reuses an open form. The owner is used only when a new form has to be created, and is
        /// ignored otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public HOMGLEIOHKIPBHOAMHFBBBENKOJANHIBHGCF ShowForm(IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN owner)
        {
            if (disposed)
            {
                throw new ObjectDisposedException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(51820));
            }
            if (form == null)
            {
                form = new HOMGLEIOHKIPBHOAMHFBBBENKOJANHIBHGCF(owner, this);
                // This subscription lets the object forget the form when it closes, so the next
                // call builds a new one.
                form.FormClosing += Form_FormClosing;
            }
            form.Show();
            form.Focus();
            return form;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ignores closing events from any form that is no longer the current one.
            if (sender != form)
            {
                return;
            }
            // Unsubscribes first so the closed form no longer calls back. Both graphs are detached
            // before the reference is dropped.
            form.FormClosing -= Form_FormClosing;
            if (singleCaseGraph != null)
            {
                singleCaseGraph.DetachFromGraph();
            }
            if (multiCaseGraph != null)
            {
                multiCaseGraph.DetachFromGraph();
            }
            form = null;
        }

        FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK.ParentLog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return parentLogGraph;
            }
        }

        public event EventHandler SwlPointsChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler eventHandler = swlPointsChanged;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref swlPointsChanged, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler eventHandler = swlPointsChanged;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref swlPointsChanged, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        public bool SwlPointsDirty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return swlPointsDirty;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                swlPointsDirty = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnSwlPointsChanged()
        {
            // The flag is set before subscribers run, so handlers already see SwlPointsDirty as
            // true.
            SwlPointsDirty = true;
            swlPointsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised again with this object as the sender in place of the inner log.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Log_SwlPointsCountChanged(object sender, EventArgs e)
        {
            OnSwlPointsCountChanged();
        }

        /// <summary>
        /// Routed through OnSwlPointsChanged, which marks the points dirty before notifying
        /// subscribers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Log_SwlPointsChanged(object sender, EventArgs e)
        {
            OnSwlPointsChanged();
        }
    }
}
