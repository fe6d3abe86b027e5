/*
 * Wraps a log model as a stacked log graph, with an optional dissipation sub-graph, a static
 * pressure overlay, and a re-raised atmospheric pressure change event. The constructor passes the
 * graph settings and container to the base class and stores the dissipation factory and the
 * overlay. The model-typed init method then binds the model: it runs base initialisation, builds
 * the dissipation graph when the model has a dissipation log, registers this instance with the
 * overlay, and subscribes to the model's change event. Init must run before any model-backed
 * member or Dispose is used, because those read the stored model. Dispose removes the subscription
 * added during init.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using Fennoro.Log.Graph;
using Microsoft.Practices.Unity;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;
using DRARENEX;
using CALLETO;
using MELTALIO;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public class MMEPNGNBCPHMGFDFDHNDHOGILEFOHMPFLIPM :
        EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP,
        KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG,
        ILogStackedGraph,
        NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG,
        ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC,
        FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH,
        INotifyPropertyChanged,
        FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH,
        IDisposable,
        LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB,
        JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP
    {
        /// <summary>
        /// Takes the model's dissipation log and this graph as owner, and returns the dissipation
        /// graph; it is called only during init.
        /// </summary>
        private readonly Func<NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK, ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC, DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC>
            dissipationLogGraphFactory;

        private FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH logModel;
        private readonly IStaticPressureNodesOverlay staticPressureOverlay;
        /// <summary>
        /// Stays null when the bound model has no dissipation log.
        /// </summary>
        private DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC dissipationLogGraph;
        /// <summary>
        /// Handler list behind the public AtmosphericPsiChanged event; it is replaced with
        /// compare-and-swap rather than locked.
        /// </summary>
        private EventHandler atmosphericPsiChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MMEPNGNBCPHMGFDFDHNDHOGILEFOHMPFLIPM(
            Func<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, ILogStackedGraph> logGraphFactory,
            ISingleLogStackedGraphSettings kESettings,
            DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE gSettings,
            IUnityContainer actualContainer,
            IStaticPressureNodesOverlay overlay,
            Func<NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK, ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC, DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC> dissipationLogFactory) :
            base(
                logGraphFactory,
                kESettings,
                gSettings,
                actualContainer)
        {
            IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();

            // Both dependencies are used later without null checks, so they are checked here.
            if (dissipationLogFactory == null || overlay == null)
            {
                throw new ArgumentNullException();
            }

            dissipationLogGraphFactory = dissipationLogFactory;
            staticPressureOverlay = overlay;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MMEPNGNBCPHMGFDFDHNDHOGILEFOHMPFLIPM NALHPOOIGBALFOFPHAPNCBJINFGCJICFGFMM(
            FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH model)
        {
            // This calls the base implementation directly, so it does not go back through the
            // override below and cannot recurse.
            base.InitBaseLog(model);
            logModel = model;

            // A model without a dissipation log leaves the sub-graph unset instead of failing.
            if (logModel.DissipationLog != null)
            {
                dissipationLogGraph = dissipationLogGraphFactory.Invoke(
                    logModel.DissipationLog,
                    this);
            }

            // The overlay gets this instance so it can reach this graph.
            staticPressureOverlay.ILAMLJFDHFKLPMJBCCNDKLIFKDOEGCLDGMBD(this);
            // Paired with the removal in Dispose. Calling init twice would subscribe twice, and
            // one Dispose removes only one of those subscriptions.
            logModel.AtmosphericPsiChanged += OnAtmosphericPsiChanged;
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP InitBaseLog(NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG model)
        {
            // Generic initialisation is routed to the typed version. A model of any other type
            // throws InvalidCastException at this cast.
            return NALHPOOIGBALFOFPHAPNCBJINFGCJICFGFMM((FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH)model);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Unsubscribing keeps the model's event from holding a reference to this graph after
            // disposal.
            if (disposing)
                logModel.AtmosphericPsiChanged -= OnAtmosphericPsiChanged;
            base.Dispose(disposing);
        }

        public DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC DissipationLogGraph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return dissipationLogGraph;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateStaticPressureNodesOverlay(
            IXYGraph sourceModel,
            KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD evenResult,
            KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD oddResult,
            IGraphLine channelSetting)
        {
            staticPressureOverlay.UpdateStaticPressureNodesOverlay(
                sourceModel,
                evenResult,
                oddResult,
                channelSetting);
        }

        public NOJKHHJJIMMINMCEJEOGJKEECCHKJLHKLFCK DissipationLog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the same instance as DissipationLogGraph, viewed as the log type.
                return dissipationLogGraph;
            }
        }

        public float AtmosphericPsi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return logModel.AtmosphericPsi;
            }
        }

        public event EventHandler AtmosphericPsiChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                EventHandler oldHandler, newHandler;

                // The list is read and combined, and the result is stored only if no other thread
                // changed the field in between. Otherwise the loop retries with the newer list, so
                // a concurrent add is not lost.
                do
                {
                    oldHandler = atmosphericPsiChanged;
                    newHandler = (EventHandler)Delegate.Combine(oldHandler, value);
                } while (oldHandler != Interlocked.CompareExchange(
                             ref atmosphericPsiChanged,
                             newHandler,
                             oldHandler));
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler oldHandler, newHandler;

                do
                {
                    oldHandler = atmosphericPsiChanged;
                    newHandler = (EventHandler)Delegate.Remove(oldHandler, value);
                } while (oldHandler != Interlocked.CompareExchange(
                             ref atmosphericPsiChanged,
                             newHandler,
                             oldHandler));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnAtmosphericPsiChanged(object sender, EventArgs e)
        {
            // Invoked from the model's event, passing on the model's sender and args unchanged.
            if (atmosphericPsiChanged != null)
            {
                atmosphericPsiChanged(sender, e);
            }
        }

        public string RspText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return logModel.RspText;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ReadRspFile(string rspFilePath)
        {
            // Reading is delegated to the bound model.
            return logModel.ReadRspFile(rspFilePath);
        }

        public IFKHHIDMOOEKCNAKDNCHJKDLLALNKIOCIEGF HydrostaticData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return logModel.HydrostaticData;
            }
        }
    }
}
