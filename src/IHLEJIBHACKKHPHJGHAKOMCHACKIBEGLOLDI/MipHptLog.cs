/*
 * Ties a log object to a graph object: MipHptLog assembles its parts from injected services once
 * InitLog runs, and MipHptLogGraph wraps such a log and builds graph objects for its pre-response,
 * post-response and dissipation data. MipHptLog mostly forwards calls: response data comes from
 * the response provider, RSP text and the atmospheric psi value from the rsp service, and value
 * type titles from the title provider. A psi change raised by the rsp service travels through
 * MipHptLog to MipHptLogGraph, and each hop raises its own event with itself as sender. Both
 * classes work in two steps: construct the object, then call InitLog or InitMipHptLog before
 * reading the members that depend on that call.
 */
using System;
using System.ComponentModel;
using System.Threading;
using Fennoro.Log.Data;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The constructor only checks and stores services and subscribes to their events; the
    /// dissipation log, hydrostatic data and detector contents are filled in later by InitLog.
    /// </summary>
    public class MipHptLog : LBHGILJGMBBILFKBEGHCJLIAGLAKMOBJNFFF, GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD, PCMHAODOJFGFDJOIKFPOMJFPAFCAGEGPGNFF, DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH, DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG
    {
        private readonly IDissipationLogReader dissipationLogProvider;
        
        private readonly BDABHCANPFJMFCKKKPAGJMLOHIGIJKJJBHKC rspService;
        
        /// <summary>
        /// Called once in InitLog with this log as argument, so the hydrostatic data object is
        /// built around this instance rather than injected ready-made.
        /// </summary>
        private readonly Func<FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH, IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF> hydrostaticDataFactory;

        /// <summary>
        /// Null until InitLog runs, because it is assigned only there; HydrostaticData returns null
        /// before then.
        /// </summary>
        private IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF hydrostaticData;
        
        /// <summary>
        /// Null until InitLog runs; DissipationLog returns this field directly.
        /// </summary>
        private NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK dissipationLog;
        
        private readonly IDetectorList detectors;
        
        private readonly IValueTypeTitleProvider valueTypeTitleProvider;
        
        private readonly OEKCJHEEHEDANJFKLKAPBIJEHBKHJBIJIEGP responseProvider;
        
        /// <summary>
        /// Backing delegate for AtmosphericPsiChanged; only the event accessors and
        /// OnAtmosphericPsiChanged read or write it.
        /// </summary>
        private EventHandler atmosphericPsiChanged;

        public MipHptLog(
          Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, DRARENEX.PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH> dataTableFactory,
          Func<FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH, IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF> hydrostaticDataFactory,
          NCBFELHKHAHEFHLNCLHBGGNJEOGIFLIJOALN logService,
          IDissipationLogReader dissipationLogProvider,
          BDABHCANPFJMFCKKKPAGJMLOHIGIJKJJBHKC rspService,
          IDetectorList detectors,
          OEKCJHEEHEDANJFKLKAPBIJEHBKHJBIJIEGP responseProvider,
          IValueTypeTitleProvider valueTypeTitleProvider)
          : base(dataTableFactory, logService)
        {
          HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
          // All six services listed here are required; dataTableFactory and logService go to the
          // base constructor and are not checked here.
          if (dissipationLogProvider == null || rspService == null || hydrostaticDataFactory == null || detectors == null || responseProvider == null || valueTypeTitleProvider == null)
          {
            throw new ArgumentNullException();
          }
          this.dissipationLogProvider = dissipationLogProvider;
          this.rspService = rspService;
          // The subscription is made here, not in InitLog, so psi changes from the rsp service are
          // relayed from construction onward.
          this.rspService.AtmosphericPsiChanged += new EventHandler(this.HandleAtmosphericPsiChanged);
          this.hydrostaticDataFactory = hydrostaticDataFactory;
          this.detectors = detectors;
          this.responseProvider = responseProvider;
          this.valueTypeTitleProvider = valueTypeTitleProvider;
          // Title changes from the provider are passed on through the base class notifier in
          // HandleValueTypeTitleChanged.
          this.valueTypeTitleProvider.ValueTypeTitleChanged += new EventHandler<DRARENEX.EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK>(this.HandleValueTypeTitleChanged);
        }

        public override void InitLog(
          string logPath,
          DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI logInfo,
          string rspPath,
          string otherPath,
          string extraPath)
        {
          // Only log info that reports the MipHpt type is accepted; any other type throws before
          // base.InitLog or any service is touched.
          if (logInfo.LogType != LogType.MipHpt)
          {
            throw new ArgumentException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(53364));
          }
          // Base setup runs first, and each service below is then initialized with the same
          // logPath.
          base.InitLog(logPath, logInfo, rspPath, otherPath, extraPath);
          this.rspService.Initialize(logPath, rspPath, GKIPKMBJHBMDKHCDEHPGADPPLEKANNMMMBHF.NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP());
          // The dissipation log reader receives this instance and the same value that was passed
          // to the rsp service.
          this.dissipationLog = this.dissipationLogProvider.HHDNGPGKIIPCGHCNHAFCAOFEMCHCMDPICLEL(logPath, this, GKIPKMBJHBMDKHCDEHPGADPPLEKANNMMMBHF.NDKEHGHMAAMGIJELOBGCDDAKNANAOECMODPP());
          this.hydrostaticData = this.hydrostaticDataFactory((FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH) this);
          // The detector list is filled from InfText before the title provider and response
          // provider receive it, so both get the populated list.
          this.detectors.PopulateFromInf(this.InfText);
          this.valueTypeTitleProvider.Initialize(this.detectors, logInfo);
          // PreResponse and PostResponse read their values from the provider initialized here.
          this.responseProvider.Initialize(logPath, this.detectors, (GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD) this);
        }

        public override string GetValueTypeTitle(DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
        {
          return this.valueTypeTitleProvider.GetValueTypeTitle(valueType);
        }

        public IDetectorList Detectors
        {
          get
          {
            return this.detectors;
          }
        }

        /// <summary>
        /// Nothing is cached here; each read asks the response provider again.
        /// </summary>
        public OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON PreResponse
        {
          get
          {
            return this.responseProvider.PreResponse;
          }
        }

        public OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON PostResponse
        {
          get
          {
            return this.responseProvider.PostResponse;
          }
        }
        
        public NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK DissipationLog
        {
          get
          {
            return this.dissipationLog;
          }
        }

        public IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF HydrostaticData
        {
          get
          {
            return this.hydrostaticData;
          }
        }

        /// <summary>
        /// Each read asks the rsp service; subscribers learn of a change through
        /// AtmosphericPsiChanged.
        /// </summary>
        public float AtmosphericPsi
        {
          get
          {
            return this.rspService.AtmosphericPsi;
          }
        }
        
        /// <summary>
        /// These are lock-free event accessors: each attempt builds a new delegate from the value
        /// last read and installs it with CompareExchange only if the field still holds that value.
        /// </summary>
        public event EventHandler AtmosphericPsiChanged
        {
          add
          {
            EventHandler eventHandler1 = this.atmosphericPsiChanged;
            EventHandler comparand;
            do
            {
              comparand = eventHandler1;
              EventHandler eventHandler2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
              // If another thread changed the field after it was read, CompareExchange returns the
              // newer delegate, which differs from comparand, so the loop tries again from that
              // value. Example: thread A reads D1, thread B installs D2, A's exchange fails and
              // returns D2, and A then combines its handler with D2.
              eventHandler1 = Interlocked.CompareExchange<EventHandler>(ref this.atmosphericPsiChanged, eventHandler2, comparand);
            }
            while (eventHandler1 != comparand);
          }
          remove
          {
            EventHandler eventHandler1 = this.atmosphericPsiChanged;
            EventHandler comparand;
            do
            {
              comparand = eventHandler1;
              // Delegate.Remove returns the list unchanged when value is not in it, so removing a
              // handler that was never added leaves the field as it was.
              EventHandler eventHandler2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
              eventHandler1 = Interlocked.CompareExchange<EventHandler>(ref this.atmosphericPsiChanged, eventHandler2, comparand);
            }
            while (eventHandler1 != comparand);
          }
        }

        /// <summary>
        /// Raises the event with this log as sender, so subscribers see the log as the source, not
        /// the rsp service.
        /// </summary>
        protected virtual void OnAtmosphericPsiChanged()
        {
          if (this.atmosphericPsiChanged == null)
            return;
          this.atmosphericPsiChanged((object) this, EventArgs.Empty);
        }

        public string RspText
        {
          get
          {
            return this.rspService.RspText;
          }
        }

        public string ReadRspFile(string path)
        {
          return this.rspService.ReadRspFile(path);
        }
        
        /// <summary>
        /// Relays the rsp service event that the constructor subscribed to.
        /// </summary>
        private void HandleAtmosphericPsiChanged(object sender, EventArgs args)
        {
          this.OnAtmosphericPsiChanged();
        }
        
        private void HandleValueTypeTitleChanged(object sender, DRARENEX.EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK args)
        {
          this.OnValueTypeTitleChanged(args.DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN());
        }
    }

    /// <summary>
    /// Graph counterpart of MipHptLog: it keeps the log passed to InitMipHptLog and reads through
    /// to it for most members, while the response and dissipation members return this graph's own
    /// child graph objects.
    /// </summary>
    public class MipHptLogGraph : EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP, DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, Fennoro.Log.Graph.ILogStackedGraph, IHLogGraph, EBJBEKEHDHNJACMBKHILCCDKHLNFECGHAOHB, FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH, CALLETO.LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB, GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD, ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC, FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH, CALLETO.JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Set only by InitMipHptLog; Detectors, HydrostaticData, AtmosphericPsi, RspText and
        /// ReadRspFile all dereference it, so they need that call first.
        /// </summary>
        private PCMHAODOJFGFDJOIKFPOMJFPAFCAGEGPGNFF log;
        
        private readonly Func<OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON, LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> responseGraphFactory;
        
        /// <summary>
        /// Stays null when the log has no pre-response.
        /// </summary>
        private LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ preResponseGraph;
        
        private LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ postResponseGraph;
        
        private readonly Func<NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK, ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC, DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC> dissipationLogFactory;
        
        private readonly IStaticPressureNodesOverlay staticPressureOverlay;
        
        private DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC dissipationLogGraph;
        
        private EventHandler atmosphericPsiChanged;

        public MipHptLogGraph(
          Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, Fennoro.Log.Graph.ILogStackedGraph> logGraphFactory,
          Fennoro.Log.Graph.ISingleLogStackedGraphSettings graphSettings,
          DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE dataSource,
          IUnityContainer container,
          Func<OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON, LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ> responseGraphFactory,
          IStaticPressureNodesOverlay staticPressureOverlay,
          Func<NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK, ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC, DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC> dissipationLogFactory)
          : base(logGraphFactory, graphSettings, dataSource, container)
        {
          HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
          // Only the three graph-specific dependencies are checked here; the rest go to the base
          // constructor.
          if (responseGraphFactory == null || dissipationLogFactory == null || staticPressureOverlay == null)
          {
            throw new ArgumentNullException();
          }
          this.responseGraphFactory = responseGraphFactory;
          this.dissipationLogFactory = dissipationLogFactory;
          this.staticPressureOverlay = staticPressureOverlay;
        }

        public override EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP InitBaseLog(DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG baseLog)
        {
          // Overriding the base entry point makes a plain base-log init run the full setup below;
          // a log that is not of the expected interface type throws InvalidCastException at the
          // cast.
          return this.InitMipHptLog((PCMHAODOJFGFDJOIKFPOMJFPAFCAGEGPGNFF) baseLog);
        }
        
        public MipHptLogGraph InitMipHptLog(
          PCMHAODOJFGFDJOIKFPOMJFPAFCAGEGPGNFF mipHptLog)
        {
          // The base graph is set up before this graph stores the log and builds its child graphs.
          base.InitBaseLog(mipHptLog);
          this.log = mipHptLog;
          // Each child graph is built only when the log has the matching data; otherwise the field
          // keeps its previous value, which is null on a new instance.
          if (this.log.PreResponse != null)
            this.preResponseGraph = this.responseGraphFactory(this.log.PreResponse);
          if (this.log.PostResponse != null)
            this.postResponseGraph = this.responseGraphFactory(this.log.PostResponse);
          if (this.log.DissipationLog != null)
            this.dissipationLogGraph = this.dissipationLogFactory(this.log.DissipationLog, (ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC) this);
          // This graph is handed to the static pressure overlay, and
          // UpdateStaticPressureNodesOverlay later forwards its updates to the same overlay.
          this.staticPressureOverlay.ILAMLJFDHFKLPMJBCCNDKLIFKDOEGCLDGMBD((ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC) this);
          // A psi change raised by the log is re-raised by this graph, and the log in turn relays
          // the change from its rsp service.
          this.log.AtmosphericPsiChanged += new EventHandler(this.HandleAtmosphericPsiChanged);
          // Returns itself, so InitBaseLog also returns this same graph.
          return this;
        }
        
        public LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ PreResponseGraph
        {
          get
          {
            return this.preResponseGraph;
          }
        }
        
        public LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ PostResponseGraph
        {
          get
          {
            return this.postResponseGraph;
          }
        }
        
        public IDetectorList Detectors
        {
          get
          {
            return this.log.Detectors;
          }
        }

        /// <summary>
        /// The response graphs are returned where the interface expects response data, so code that
        /// reads this graph gets the graph versions, or null where no graph was built.
        /// </summary>
        public OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON PreResponse
        {
          get
          {
            return this.preResponseGraph;
          }
        }

        public OINBHJACAIDCNAKOPEHPEKBMPABAOEOBOAON PostResponse
        {
          get
          {
            return this.postResponseGraph;
          }
        }
        
        public DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC DissipationLogGraph
        {
          get
          {
            return this.dissipationLogGraph;
          }
        }

        public void UpdateStaticPressureNodesOverlay(
          MELTALIO.IXYGraph nodes,
          DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD firstValueType,
          DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD secondValueType,
          MELTALIO.IGraphLine overlaySettings)
        {
          this.staticPressureOverlay.UpdateStaticPressureNodesOverlay(nodes, firstValueType, secondValueType, overlaySettings);
        }

        /// <summary>
        /// Returns the dissipation graph in place of the log's own dissipation log; it is null when
        /// the log had none.
        /// </summary>
        public NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK DissipationLog
        {
          get
          {
            return this.dissipationLogGraph;
          }
        }

        public IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF HydrostaticData
        {
          get
          {
            return this.log.HydrostaticData;
          }
        }

        public float AtmosphericPsi
        {
          get
          {
            return this.log.AtmosphericPsi;
          }
        }

        /// <summary>
        /// These use the same lock-free retry loop as the MipHptLog accessors.
        /// </summary>
        public event EventHandler AtmosphericPsiChanged
        {
          add
          {
            EventHandler eventHandler1 = this.atmosphericPsiChanged;
            EventHandler comparand;
            do
            {
              comparand = eventHandler1;
              EventHandler eventHandler2 = (EventHandler) Delegate.Combine((Delegate) comparand, (Delegate) value);
              eventHandler1 = Interlocked.CompareExchange<EventHandler>(ref this.atmosphericPsiChanged, eventHandler2, comparand);
            }
            while (eventHandler1 != comparand);
          }
          remove
          {
            EventHandler eventHandler1 = this.atmosphericPsiChanged;
            EventHandler comparand;
            do
            {
              comparand = eventHandler1;
              EventHandler eventHandler2 = (EventHandler) Delegate.Remove((Delegate) comparand, (Delegate) value);
              eventHandler1 = Interlocked.CompareExchange<EventHandler>(ref this.atmosphericPsiChanged, eventHandler2, comparand);
            }
            while (eventHandler1 != comparand);
          }
        }

        /// <summary>
        /// Raises the event with this graph as sender, so subscribers see the graph as the source,
        /// not the log.
        /// </summary>
        protected virtual void OnAtmosphericPsiChanged()
        {
          if (this.atmosphericPsiChanged == null)
            return;
          this.atmosphericPsiChanged((object) this, EventArgs.Empty);
        }

        public string RspText
        {
          get
          {
            return this.log.RspText;
          }
        }

        public string ReadRspFile(string path)
        {
          return this.log.ReadRspFile(path);
        }
        
        private void HandleAtmosphericPsiChanged(object sender, EventArgs args)
        {
          this.OnAtmosphericPsiChanged();
        }
    }
}
