/*
 * Wraps typed log objects in stacked-graph objects. Each class passes its factory, settings, host
 * and container to the shared base. Its InitBaseLog override casts the incoming base log to the
 * class's own log type. It then calls a typed initialiser that runs the base initialisation, keeps
 * the log and returns the instance. The second class also builds a child graph for the log's
 * DissipationLog, hands itself to a static-pressure overlay, and relays the log's
 * AtmosphericPsiChanged event as its own. Its data members read straight through to the kept log,
 * so InitBaseLog must run before they are used.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Fennoro.Log.Graph;
using Microsoft.Practices.Unity;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Graph wrapper for ELOJOEFAJDMOFLFDJMHOEBOILPPBEEBAGKCP logs; beyond the base class, it only
    /// keeps the typed log in its field.
    /// </summary>
    public class LCBDJFFCODLKGIMOPOFFCOHFPIKMHNJPEGNH : EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP, DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, PDGJENBPCOOGAKCHNFKCAONNOMMLLGJBCPCJ, FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH, ILogStackedGraph, IDisposable, INotifyPropertyChanged, CALLETO.LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB, CALLETO.JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP
    {
        private ELOJOEFAJDMOFLFDJMHOEBOILPPBEEBAGKCP log;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LCBDJFFCODLKGIMOPOFFCOHFPIKMHNJPEGNH(Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, ILogStackedGraph> logGraphFactory, ISingleLogStackedGraphSettings settings, DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE graphHost, IUnityContainer container)
            : base(logGraphFactory, settings, graphHost, container)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP InitBaseLog(DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG baseLog)
        {
            // The cast through object works as in the second class: a base log of another runtime
            // type throws InvalidCastException.
            return NALHPOOIGBALFOFPHAPNCBJINFGCJICFGFMM((ELOJOEFAJDMOFLFDJMHOEBOILPPBEEBAGKCP)(object)baseLog);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LCBDJFFCODLKGIMOPOFFCOHFPIKMHNJPEGNH NALHPOOIGBALFOFPHAPNCBJINFGCJICFGFMM(ELOJOEFAJDMOFLFDJMHOEBOILPPBEEBAGKCP baseLog)
        {
            // The base initialisation runs before the field is set. Returning this lets
            // InitBaseLog hand back the concrete type.
            base.InitBaseLog(baseLog);
            log = baseLog;
            return this;
        }
    }

    public class KDEMIDBLNPHEDABLFOGJDDKEGJDOCINANGMB : EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP, DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH, FBDEHKDGBNICCCKPKJNHPHCKHHLLCHIPGJGB, ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC, ILogStackedGraph, INotifyPropertyChanged, FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH, IDisposable, CALLETO.LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB, CALLETO.JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP
    {
        /// <summary>
        /// Null until the typed initialiser runs. HydrostaticData, AtmosphericPsi, RspText and
        /// ReadRspFile all dereference it, so they throw NullReferenceException if used earlier.
        /// </summary>
        private JLKAGLMOHOEMCMLHGJAOBPNDCHHMGBDJGDBE log;
        private readonly Func<NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK, ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC, DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC> dissipationLogGraphFactory;
        private readonly IStaticPressureNodesOverlay staticPressureOverlay;
        /// <summary>
        /// Stays null when the log has no DissipationLog, so DissipationLogGraph and DissipationLog
        /// can both return null.
        /// </summary>
        private DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC dissipationLogGraph;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KDEMIDBLNPHEDABLFOGJDDKEGJDOCINANGMB(Func<DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, ILogStackedGraph> logGraphFactory, ISingleLogStackedGraphSettings settings, DRARENEX.DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE graphHost, IUnityContainer container,
            IStaticPressureNodesOverlay overlay, Func<NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK, ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC, DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC> dissipationLogFactory
            
        ) : base(logGraphFactory, settings, graphHost, container)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // Both extra dependencies are checked at construction. The exception carries no
            // parameter name, so it does not say which one was null.
            if (dissipationLogFactory == null || overlay == null)
            {
                throw new ArgumentNullException();
            }
            dissipationLogGraphFactory = dissipationLogFactory;
            staticPressureOverlay = overlay;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP InitBaseLog(DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG baseLog)
        {
            // Casts through object to pick the typed initialiser. A base log of another runtime type
            // throws InvalidCastException.
            return NALHPOOIGBALFOFPHAPNCBJINFGCJICFGFMM((JLKAGLMOHOEMCMLHGJAOBPNDCHHMGBDJGDBE)(object)baseLog);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KDEMIDBLNPHEDABLFOGJDDKEGJDOCINANGMB NALHPOOIGBALFOFPHAPNCBJINFGCJICFGFMM(JLKAGLMOHOEMCMLHGJAOBPNDCHHMGBDJGDBE baseLog)
        {
            base.InitBaseLog(baseLog);
            log = baseLog;
            
            if (log.DissipationLog != null)
            {
                // The factory gets this graph as its ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC
                // argument, which this class implements.
                dissipationLogGraph = dissipationLogGraphFactory(log.DissipationLog, (ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC)this);
            }

            // This runs whether or not a dissipation graph was built.
            staticPressureOverlay.ILAMLJFDHFKLPMJBCCNDKLIFKDOEGCLDGMBD(this);

            // Each call to the initialiser adds one more handler. The handler only calls
            // OnAtmosphericPsiChanged, so subscribers receive this graph as the sender rather than
            // the log.
            log.AtmosphericPsiChanged += Log_AtmosphericPsiChanged;

            return this;
        }

        public DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC DissipationLogGraph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return dissipationLogGraph; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateStaticPressureNodesOverlay(MELTALIO.IXYGraph source, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD first, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD second, MELTALIO.IGraphLine style)
        {
            // Forwards all four arguments unchanged to the overlay supplied at construction.
            staticPressureOverlay.UpdateStaticPressureNodesOverlay(source, first, second, style);
        }

        public NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK DissipationLog
        {
            // Returns the same field as DissipationLogGraph, exposed under the
            // NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK type.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return dissipationLogGraph; }
        }

        public IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF HydrostaticData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return log.HydrostaticData; }
        }

        public float AtmosphericPsi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return log.AtmosphericPsi; }
        }

        public event EventHandler AtmosphericPsiChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnAtmosphericPsiChanged()
        {
            // Nothing is raised when no handler is attached; the arguments are always
            // EventArgs.Empty.
            if (AtmosphericPsiChanged != null)
            {
                AtmosphericPsiChanged(this, EventArgs.Empty);
            }
        }

        public string RspText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return log.RspText; }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ReadRspFile(string path)
        {
            // Delegates to the kept log; its result or exception reaches the caller unchanged.
            return log.ReadRspFile(path);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Log_AtmosphericPsiChanged(object sender, EventArgs e)
        {
            OnAtmosphericPsiChanged();
        }
    }
}
