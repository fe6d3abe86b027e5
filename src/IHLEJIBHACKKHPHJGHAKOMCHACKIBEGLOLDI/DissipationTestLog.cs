/*
 * Builds a log on top of the base log that also holds a dissipation log, hydrostatic data and an
 * atmospheric pressure value. The constructor stores the factories and the atmospheric source and
 * subscribes to that source's change event. InitLog must run before DissipationLog and
 * HydrostaticData hold anything: until then both return null. AtmosphericPsi, RspText and
 * ReadRspFile pass straight through to the atmospheric source, and the source's change
 * notifications are raised again with this log as the sender.
 */
using System;
using System.Runtime.CompilerServices;

using Fennoro.Log.Data;

using DRARENEX;

using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;



namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>Represents a dissipation test log with its hydrostatic data and atmospheric pressure.</summary>
    internal class DissipationTestLog : Fennoro.Log.Viewer.WindowsUI.Logs.Markup.TypeSpecific.FfdLog, FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH, JLKAGLMOHOEMCMLHGJAOBPNDCHHMGBDJGDBE, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG
    {
        /// <summary>
        /// Only used in InitLog, where it creates the dissipation log for the given file path.
        /// </summary>
        private readonly IDissipationLogReader _dissipationLogFactory;
        private readonly BDABHCANPFJMFCKKKPAGJMLOHIGIJKJJBHKC _atmosphericSource;
        /// <summary>
        /// Called once per InitLog with this log, so the created data can read from the log that
        /// owns it.
        /// </summary>
        private readonly Func<FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH, IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF> _hydrostaticDataFactory;
        private IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF _hydrostaticData;
        private NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK _dissipationLog;
        /// <summary>
        /// Backing delegate for AtmosphericPsiChanged; it stays null while there are no
        /// subscribers.
        /// </summary>
        private EventHandler _atmosphericPsiChanged;



        /// <summary>Initializes a new instance of the <see cref="DissipationTestLog" /> class.</summary>
        /// <param name="dataTableFactory">A function that creates the data table belonging to the log.</param>
        /// <param name="hydrostaticDataFactory">A function that creates the <see cref="HydrostaticData" /> belonging to the log.</param>
        /// <param name="settings">The settings passed to the base log.</param>
        /// <param name="dissipationLogFactory">An object that creates the <see cref="DissipationLog" />.</param>
        /// <param name="atmosphericSource">An object that provides the atmospheric pressure and the RSP text.</param>
        /// <exception cref="ArgumentNullException">
        ///   <para><paramref name="hydrostaticDataFactory" /> is <see langword="null" />.</para>
        ///   <para>-or-</para>
        ///   <para><paramref name="dissipationLogFactory" /> is <see langword="null" />.</para>
        ///   <para>-or-</para>
        ///   <para><paramref name="atmosphericSource" /> is <see langword="null" />.</para>
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DissipationTestLog(Func<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH> dataTableFactory,
            Func<FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH, IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF> hydrostaticDataFactory,
            NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN settings,
            IDissipationLogReader dissipationLogFactory,
            BDABHCANPFJMFCKKKPAGJMLOHIGIJKJJBHKC atmosphericSource)
            : base(dataTableFactory, settings)
        {
            // The base constructor has already run by this point, and dataTableFactory is not
            // checked here. The exception carries no parameter name, so callers cannot tell which
            // of the three arguments was null.
            if (dissipationLogFactory == null || atmosphericSource == null || hydrostaticDataFactory == null)
            {
                throw new ArgumentNullException();
            }
            _dissipationLogFactory = dissipationLogFactory;
            _atmosphericSource = atmosphericSource;
            // Subscribing in the constructor forwards pressure changes from construction on, even
            // before InitLog has run.
            _atmosphericSource.AtmosphericPsiChanged += OnAtmosphericSourceChanged;
            _hydrostaticDataFactory = hydrostaticDataFactory;
        }


        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void InitLog(string filePath, GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI options, string submarine, string captain, string iascArea)
        {
            // Only the FFDHpt log type is accepted. The check comes before base.InitLog, so a
            // rejected call leaves the log uninitialized.
            if (options.LogType != LogType.FFDHpt)
            {
                throw new ArgumentException(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(53294));
            }

            // The base log is initialized first, then the atmospheric source, then the dissipation
            // log, and the hydrostatic data last.
            base.InitLog(filePath, options, submarine, captain, iascArea);

            _atmosphericSource.Initialize(filePath, submarine, GKIPKMBJHBMDKHCDEHPGADPPLEKANNMMMBHF.NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP());
            // Passes this log so the created dissipation log can refer back to its owner.
            _dissipationLog = _dissipationLogFactory.HHDNGPGKIIPCGHCNHAFCAOFEMCHCMDPICLEL(filePath, this, GKIPKMBJHBMDKHCDEHPGADPPLEKANNMMMBHF.NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP());
            // Runs after _dissipationLog is assigned, so if the factory reads DissipationLog from
            // this log, it gets the new value.
            _hydrostaticData = _hydrostaticDataFactory(this);
        }



        /// <inheritdoc />
        public NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK DissipationLog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _dissipationLog;
            }
        }


        /// <inheritdoc />
        public IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF HydrostaticData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _hydrostaticData;
            }
        }


        /// <inheritdoc />
        public float AtmosphericPsi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read live from the source on every call; nothing is cached here.
                return _atmosphericSource.AtmosphericPsi;
            }
        }


        /// <summary>Raises the <see cref="AtmosphericPsiChanged" /> event.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnAtmosphericPsiChanged()
        {
            // Does nothing when no handler is subscribed; otherwise handlers get this log as
            // sender and EventArgs.Empty.
            if (_atmosphericPsiChanged != null)
            {
                _atmosphericPsiChanged.Invoke(this, EventArgs.Empty);
            }
        }


        /// <summary>Occurs when the <see cref="AtmosphericPsi" /> value has changed.</summary>
        public event EventHandler AtmosphericPsiChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // A lock-free add. The loop builds a combined delegate from a snapshot and swaps
                // it in only if the field still holds that snapshot. For example, if two threads
                // add at once, one CompareExchange returns a different delegate, so that thread
                // combines again with the new value and neither handler is lost.
                EventHandler current = _atmosphericPsiChanged;
                EventHandler original;
                do
                {
                    original = current;
                    EventHandler combined = (EventHandler)Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _atmosphericPsiChanged, combined, original);
                } while (current != original);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                // Uses the same compare-and-retry loop as add. Delegate.Remove leaves the list
                // unchanged when the handler was never added.
                EventHandler current = _atmosphericPsiChanged;
                EventHandler original;
                do
                {
                    original = current;
                    EventHandler reduced = (EventHandler)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange(ref _atmosphericPsiChanged, reduced, original);
                } while (current != original);
            }
        }


        /// <inheritdoc />
        public string RspText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _atmosphericSource.RspText;
            }
        }


        /// <inheritdoc />
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ReadRspFile(string filename)
        {
            return _atmosphericSource.ReadRspFile(filename);
        }


        /// <summary>
        /// Handler for the source's AtmosphericPsiChanged event. The source's sender and arguments
        /// are dropped, so subscribers only ever see this log as the sender.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAtmosphericSourceChanged(object sender, EventArgs e)
        {
            OnAtmosphericPsiChanged();
        }
    }
}
