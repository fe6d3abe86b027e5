/*
 * Wraps a log object whose type exposes two area factors and two events. The wrapper forwards
 * reads and writes of the factors to that log and re-raises its events with itself as sender.
 * InitConeLog, or InitBaseLog which calls it, must run before any factor member is used, because
 * until then coneLog is null and every forwarding call throws NullReferenceException.
 * Subscriptions to the two events are updated with lock-free compare-exchange loops rather than a
 * lock.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using Microsoft.Practices.Unity;
using DRARENEX;
using CALLETO;
using Fennoro.Log.Graph;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public class HNEGFDPAMJJJLBPGLFCBJMCGGEHPNMJOMLPA : 
        EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP,
        KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG,
        ILogStackedGraph,
        NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG,
        KEMIOEHCDBKCBPBODHHKJAKPJBGLMOGEKCAO,
        FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH,
        System.ComponentModel.INotifyPropertyChanged,
        MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB,
        System.IDisposable,
        LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB,
        JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP
    {
        /// <summary>
        /// Holds the same object that is handed to base.InitBaseLog, kept with its narrower type so
        /// the factor members and events can be reached without casting.
        /// </summary>
        private MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB coneLog;
        /// <summary>
        /// Backing delegate list for ConeAreaFactorsChanged; null means no subscribers, and it is
        /// written only by the compare-exchange loops below.
        /// </summary>
        private EventHandler coneAreaFactorsChanged;
        private EventHandler coneAreaFactorsInitialize;

        #region Constructors and Initializers

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HNEGFDPAMJJJLBPGLFCBJMCGGEHPNMJOMLPA(
            Func<KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, ILogStackedGraph> logGraphFactory,
            ISingleLogStackedGraphSettings settings,
            DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE logSource,
            IUnityContainer container)
            : base(logGraphFactory, settings, logSource, container)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HNEGFDPAMJJJLBPGLFCBJMCGGEHPNMJOMLPA InitConeLog(
            MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB log)
        {
            // Calls the base implementation directly. A plain virtual call would dispatch to the
            // override below, which calls back into this method and would recurse without end.
            base.InitBaseLog(log);
            coneLog = log;

            // From here on, each event the source log raises reaches this object's subscribers
            // through the private forwarding handlers.
            coneLog.ConeAreaFactorsChanged += OnSourceConeAreaFactorsChanged;
            coneLog.ConeAreaFactorsInitialize += OnSourceConeAreaFactorsInitialize;

            // Returns this so a constructed instance can be initialised and used in one
            // expression.
            return this;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override EELENIBJOGFPOPEPKEMCFJEKGADCPFELGGCP InitBaseLog(NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log)
        {
            // The cast throws InvalidCastException if the log is not of the cone type, so callers
            // that hold only the base type still get the cone wiring.
            return InitConeLog((MAKBGJOKIMJHMPACAKHNPKPFOEECOJCEFGAB)log);
        }

        #endregion

        /// <summary>
        /// Nothing is cached here; each read goes straight to coneLog, so the value is always the
        /// source's current one.
        /// </summary>
        public float AreaFactorA
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return coneLog.AreaFactorA; }
        }

        public float AreaFactorB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return coneLog.AreaFactorB; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAreaFactors(float areaFactorA, float areaFactorB)
        {
            // Raises nothing itself; any change notification reaches subscribers only if the
            // source log raises its own event, which the handler attached in InitConeLog forwards.
            coneLog.SetAreaFactors(areaFactorA, areaFactorB);
        }

        public event EventHandler ConeAreaFactorsChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Optimistic update: combine onto a snapshot, then publish only if the field still
                // holds that snapshot. Suppose another thread adds a handler in between.
                // CompareExchange then returns the newer list, which differs from handler2, so the
                // loop combines again onto that list and no subscription is lost.
                EventHandler handler = coneAreaFactorsChanged;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler value2 = (EventHandler) Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref coneAreaFactorsChanged, value2, handler2);
                }
                while (handler != handler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler handler = coneAreaFactorsChanged;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    // Delegate.Remove returns the list unchanged if value is absent, and returns
                    // null when the last handler is removed.
                    EventHandler value2 = (EventHandler) Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref coneAreaFactorsChanged, value2, handler2);
                }
                while (handler != handler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnConeAreaFactorsChanged()
        {
            // Does nothing when there are no subscribers. It is virtual, so a subclass can
            // override it to change or extend how the event is raised.
            if (coneAreaFactorsChanged != null)
                coneAreaFactorsChanged(this, EventArgs.Empty);
        }

        public event EventHandler ConeAreaFactorsInitialize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Same compare-exchange loop as for ConeAreaFactorsChanged, applied to the
                // initialize event's field.
                EventHandler handler = coneAreaFactorsInitialize;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler value2 = (EventHandler) Delegate.Combine(handler2, value);
                    handler = Interlocked.CompareExchange(ref coneAreaFactorsInitialize, value2, handler2);
                }
                while (handler != handler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                EventHandler handler = coneAreaFactorsInitialize;
                EventHandler handler2;
                do
                {
                    handler2 = handler;
                    EventHandler value2 = (EventHandler) Delegate.Remove(handler2, value);
                    handler = Interlocked.CompareExchange(ref coneAreaFactorsInitialize, value2, handler2);
                }
                while (handler != handler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnConeAreaFactorsInitialize()
        {
            if (coneAreaFactorsInitialize != null)
                coneAreaFactorsInitialize(this, EventArgs.Empty);
        }

        /// <summary>
        /// Drops the source's sender and arguments, so subscribers always see this wrapper as
        /// sender and EventArgs.Empty as arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSourceConeAreaFactorsChanged(object sender, EventArgs e)
        {
            OnConeAreaFactorsChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSourceConeAreaFactorsInitialize(object sender, EventArgs e)
        {
            OnConeAreaFactorsInitialize();
        }
    }
}
