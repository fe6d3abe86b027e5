/*
 * Builds a one-way binding in two phases. First, fluent calls gather a converter, a default value,
 * targets, triggers, an update latch and a synchronizing object. Then the first Add turns them
 * into a single ExpressionObserver. Once that observer exists, the settings methods throw
 * InvalidOperationException, and trigger calls go straight to the observer instead of the pending
 * list.
 */
using Fennoro.DataBinder;
using System;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Windows.Media.Animation;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;
using System.Linq;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    public class MLEMKNHANBNKFBPGIAOHHHLKDLIJOLOEPEMO<TOwner, TSrc, TDst> : IPropertyBinding<TOwner, TSrc, TDst>
    {
        protected readonly TOwner MEIGDFKNNGLFDOOEKKKCFEANFKBHDGFIJBOG;
        readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TSrc> sourceMonitor;
        /// <summary>
        /// The first entry comes from the constructor and goes to the observer's constructor; later
        /// entries are attached to the observer with AddTarget.
        /// </summary>
        readonly List<Action<TDst>> targetSetters;
        readonly JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO expressionBinder;
        /// <summary>
        /// Null means no conversion, and EnsureBinding then substitutes a cast through object.
        /// </summary>
        protected Func<TSrc, TDst> LDDELACOILAFDDDLNJGNLAHLLBGHMKGBMOKK;
        BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN updateLatch;
        /// <summary>
        /// Used in place of the source value whenever the monitor reports no value; it starts as
        /// default(TSrc).
        /// </summary>
        TSrc defaultSourceValue;
        /// <summary>
        /// Holds triggers requested before the observer exists; EnsureBinding replays them onto it.
        /// </summary>
        List<INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON> pendingTriggers;
        System.ComponentModel.ISynchronizeInvoke synchronizingObject;

        protected ExpressionObserver<TSrc, TDst> BEHCBJNCKOCAHDGBNIFAJJEFHDHIPLJBEHJL() { return binding; }
        /// <summary>
        /// Null until EnsureBinding sets it, so it marks whether the configuration phase is over.
        /// </summary>
        ExpressionObserver<TSrc, TDst> binding;

        void SetBinding(ExpressionObserver<TSrc, TDst> value) { binding = value; }

        public MLEMKNHANBNKFBPGIAOHHHLKDLIJOLOEPEMO(
            TOwner owner,
            ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TSrc> sourceValueMonitor,
            Action<TDst> targetSetter,
            Func<TSrc, TDst> converter,
            JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO a)
        {
            targetSetters = new List<Action<TDst>>();
            pendingTriggers = new List<INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON>();

            // Only the converter may be null; the lists are created before this check.
            if (owner == null || sourceValueMonitor == null || targetSetter == null || a == null)
            {
                throw new ArgumentNullException();
            }
            MEIGDFKNNGLFDOOEKKKCFEANFKBHDGFIJBOG = owner;
            expressionBinder = a;
            sourceMonitor = sourceValueMonitor;
            targetSetters.Add(targetSetter);
            LDDELACOILAFDDDLNJGNLAHLLBGHMKGBMOKK = converter;

            binding = null;
        }

        public IPropertyBinding<TOwner, TSrc, TDst> WithTrigger<TTrigger>(Expression<Func<TTrigger>> triggerExpr)
        {
            // After the build, the trigger goes directly to the observer; before it, the trigger
            // waits in the pending list.
            if (BEHCBJNCKOCAHDGBNIFAJJEFHDHIPLJBEHJL() != null)
            {
                BEHCBJNCKOCAHDGBNIFAJJEFHDHIPLJBEHJL().AddSource(OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI<TTrigger>(triggerExpr));
            }
            else
            {
                pendingTriggers.Add(
                    (INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON)OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI<TTrigger>(triggerExpr));
            }
            return this;
        }

        public IPropertyBinding<TOwner, TSrc, TDst> WithTrigger<TTrigger>(Expression<Func<TOwner, TTrigger>> triggerExpr)
        {
            return WithTrigger(expressionBinder.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(triggerExpr, MEIGDFKNNGLFDOOEKKKCFEANFKBHDGFIJBOG));
        }

        public IPropertyBinding<TOwner, TSrc, TDst> WithDefault(TSrc defaultValue)
        {
            if (BEHCBJNCKOCAHDGBNIFAJJEFHDHIPLJBEHJL() != null)
            {
                throw new InvalidOperationException();
            }
            defaultSourceValue = defaultValue;
            return this;
        }

        /// <summary>
        /// Builds the observer on the first call and does nothing extra on repeats. It then passes
        /// the observer to the callback as an IDisposable and returns the owner for further
        /// chaining.
        /// </summary>
        public TOwner Add(Action<IDisposable> bindingAction)
        {
            EnsureBinding();

            if (bindingAction != null)
            {
                bindingAction(BEHCBJNCKOCAHDGBNIFAJJEFHDHIPLJBEHJL());
            }
            return MEIGDFKNNGLFDOOEKKKCFEANFKBHDGFIJBOG;
        }

        public IPropertyBinding<TOwner, TSrc, TDst> AndTarget(Expression<Func<TDst>> targetExpr)
        {
            // Wraps the target expression in a monitor and turns it into a setter that writes
            // through that monitor.
            var monitor = OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.CKKAHPGHIFHJMBHMLDEPOBFHIOPAKADMPLIG(targetExpr);
            return AndTarget((TDst v) => monitor.SetValue(v));
        }

        public IPropertyBinding<TOwner, TSrc, TDst> AndTarget(Expression<Func<TOwner, TDst>> targetExpr)
        {
            return AndTarget(expressionBinder.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(targetExpr, MEIGDFKNNGLFDOOEKKKCFEANFKBHDGFIJBOG));
        }

        public IPropertyBinding<TOwner, TSrc, TDst> AndTarget(Action<TDst> targetSetter)
        {
            // Only setters present when EnsureBinding runs reach the observer, so targets must be
            // added before Add.
            targetSetters.Add(targetSetter);
            return this;
        }

        public IPropertyBinding<TOwner, TSrc, TDst> AndTarget(Action<TOwner, TDst> targetSetter)
        {
            return AndTarget((TDst v) => targetSetter(MEIGDFKNNGLFDOOEKKKCFEANFKBHDGFIJBOG, v));
        }

        public IPropertyBinding<TOwner, TSrc, TDst> WithTriggers<TTriggerOwner, TTrigger>(IEnumerable<TTriggerOwner> owners, Expression<Func<TTriggerOwner, TTrigger>> triggerPropExpr)
        {
            // Adds one trigger per element, each bound to that element. An empty sequence adds
            // none, and a null sequence throws NullReferenceException.
            foreach (var o in owners)
            {
                WithTrigger(expressionBinder.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(triggerPropExpr, o));
            }
            return this;
        }

        public IPropertyBinding<TOwner, TSrc, TDst> WithUpdateLatch(BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN a)
        {
            if (BEHCBJNCKOCAHDGBNIFAJJEFHDHIPLJBEHJL() != null)
            {
                throw new InvalidOperationException();
            }
            updateLatch = a;
            return this;
        }

        public IPropertyBinding<TOwner, TSrc, TDst> WithSynchronizingObject(ISynchronizeInvoke a)
        {
            if (BEHCBJNCKOCAHDGBNIFAJJEFHDHIPLJBEHJL() != null)
            {
                throw new InvalidOperationException();
            }
            synchronizingObject = a;
            return this;
        }

        void EnsureBinding()
        {
            if (BEHCBJNCKOCAHDGBNIFAJJEFHDHIPLJBEHJL() != null)
            {
                return;
            }

            // Copying into a local means the retriever keeps the default held at build time.
            var defaultValue = defaultSourceValue;
            // Without a converter, each value is cast to TDst through object, which throws
            // InvalidCastException when the types do not fit. For example, a boxed int cast to
            // long throws.
            var converter = LDDELACOILAFDDDLNJGNLAHLLBGHMKGBMOKK ?? ((TSrc val) => (TDst)(object)val);
            // Example: with no source value, a default of 5 and a converter that doubles its
            // input, the retriever yields 10.
            Func<TDst> retriever = () =>
                converter(sourceMonitor.HasValue ?
                    sourceMonitor.Value : defaultValue);

            // Only the first setter goes in here; the rest are attached below, after the pending
            // triggers.
            SetBinding(new ExpressionObserver<TSrc, TDst>(
                sourceMonitor,
                targetSetters[0],
                retriever, updateLatch,
                synchronizingObject));

			// The pending list is not cleared, but nothing adds to it afterwards, because later
			// triggers go straight to the observer.
			foreach (var t in pendingTriggers)
            {
                BEHCBJNCKOCAHDGBNIFAJJEFHDHIPLJBEHJL().AddSource(t);
            }

            foreach (var setter in targetSetters.Skip(1))
            {
                BEHCBJNCKOCAHDGBNIFAJJEFHDHIPLJBEHJL().AddTarget(setter);
            }
        }
    }
}
