/*
 * Keeps an observable list of presenters in step with a host view. Each insert, remove, replace or
 * clear on the list is repeated on the view's Views list at the same index, so the two lists stay
 * parallel. After each such change the active presenter is checked again: if it is null or no
 * longer in the list, the first presenter takes its place, or null when the list is empty. Setting
 * ActivePresenter puts that presenter's View into the view's ActiveView, then raises
 * ActivePresenterChanged and then PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading;
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;

namespace IXDAREN {
    /// <summary>
    /// T only has to be a reference type, but every presenter is cast through object to
    /// PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM to read its View. A presenter that does not implement
    /// it makes the list handlers and the setter throw InvalidCastException.
    /// </summary>
    public class KINHCDBAEPCCHBGJNMPIPBFFOMFINIFHOEKF<T> : KHCHAMKOEONHHLDCKMEPBBPGJMGLLCKMJPEO,
        POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<T>, INotifyPropertyChanged, IDisposable where T : class {
        private readonly MLCNCJLNEJKMEGBDMHGBDIHBCNPFLIOAPHMI view;
        private readonly MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<T> presenters;
        /// <summary>
        /// Stays null until the first presenter is inserted, and again once the list is empty.
        /// EnsureActivePresenter restores it after every list change.
        /// </summary>
        private T activePresenter;
        private EventHandler activePresenterChanged;
        private bool disposed;
        private PropertyChangedEventHandler propertyChanged;

        /// <summary>
        /// Starts with no presenters; presenters added to Presenters show their views in the given
        /// view, and the first one added becomes active.
        /// </summary>
        public KINHCDBAEPCCHBGJNMPIPBFFOMFINIFHOEKF(MLCNCJLNEJKMEGBDMHGBDIHBCNPFLIOAPHMI view) {
            if (view == null) {
                throw new ArgumentNullException();
            }
            this.view = view;
            // Each handler below changes view.Views at the index the list reports and then calls
            // EnsureActivePresenter, so the views are always up to date before a new active
            // presenter is picked.
            presenters = new ObservableItemCollection<T>();
            presenters.Cleared += OnPresentersCleared;
            presenters.ItemChanged += OnPresenterReplaced;
            presenters.ItemInserted += OnPresenterInserted;
            presenters.ItemRemoved += OnPresenterRemoved;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EnsureActivePresenter() {
            // Example: presenters [A, B] with A active; removing A at index 0 removes view 0, A is
            // no longer contained, so B becomes active and its View is shown.
            if (activePresenter == null || !presenters.Contains(activePresenter)) {
                ActivePresenter = presenters.Count > 0 ? presenters[0] : default(T);
            }
        }

        public MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<T> Presenters {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return presenters;
            }
        }

        public T ActivePresenter {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return activePresenter;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                // T is a class, so this is reference equality; assigning the current presenter
                // again raises no events and does not touch the view.
                if (value == activePresenter) {
                    return;
                }
                // Null is accepted even when presenters exist, which leaves the view with no
                // active view; only a presenter outside the list is rejected.
                if (value != null && !presenters.Contains(value)) {
                    throw new InvalidOperationException();
                }
                activePresenter = value;
                // The view is updated before any handler runs, so ActivePresenterChanged
                // subscribers already see the new ActiveView.
                view.ActiveView = activePresenter != null ? ((PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM)(object)activePresenter).View : null;
                OnActivePresenterChanged();
            }
        }

        public AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD View {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return view;
            }
        }

        /// <summary>
        /// Explicit interface implementation: returns the same active presenter cast to the
        /// presenter interface, or null when none is active.
        /// </summary>
        PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM KHCHAMKOEONHHLDCKMEPBBPGJMGLLCKMJPEO.ActivePresenter {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return (PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM)(object)ActivePresenter;
            }
        }

        public event EventHandler ActivePresenterChanged {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                EventHandler eventHandler = activePresenterChanged;
                EventHandler eventHandler2;
                // Lock-free subscribe: build the combined delegate and store it only if the field
                // still holds the value read. If another thread changed it in between, retry with
                // the newer value.
                do {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange<EventHandler>(ref activePresenterChanged, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                EventHandler eventHandler = activePresenterChanged;
                EventHandler eventHandler2;
                do {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = Interlocked.CompareExchange<EventHandler>(ref activePresenterChanged, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        /// <summary>
        /// Raises ActivePresenterChanged first and then PropertyChanged for ActivePresenter;
        /// overrides must call the base method to keep both notifications.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnActivePresenterChanged() {
            if (activePresenterChanged != null) {
                activePresenterChanged(this, EventArgs.Empty);
            }
            // The lambda is only used to get the property name, so a rename of ActivePresenter is
            // carried into the event.
            OnPropertyChanged<T>((POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<T> presenter) => presenter.ActivePresenter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose() {
            Dispose(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~KINHCDBAEPCCHBGJNMPIPBFFOMFINIFHOEKF() {
            Dispose(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing) {
            // Guard so that a second Dispose, or the finalizer after an explicit Dispose, does not
            // dispose the view again.
            if (disposed) {
                return;
            }
            view.Dispose();
            disposed = true;
            // Only the explicit Dispose path suppresses finalization; on the finalizer path this
            // object is already being finalized.
            if (disposing) {
                GC.SuppressFinalize(this);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref propertyChanged, value2, propertyChangedEventHandler2);
                }
                while (propertyChangedEventHandler != propertyChangedEventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = propertyChanged;
                PropertyChangedEventHandler propertyChangedEventHandler2;
                do
                {
                    propertyChangedEventHandler2 = propertyChangedEventHandler;
                    PropertyChangedEventHandler value2 = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedEventHandler2, value);
                    propertyChangedEventHandler = Interlocked.CompareExchange<PropertyChangedEventHandler>(ref propertyChanged, value2, propertyChangedEventHandler2);
                }
                while (propertyChangedEventHandler != propertyChangedEventHandler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged<TProp>(Expression<Func<POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<T>, TProp>> propExpr) {
            if (propertyChanged != null) {
                // The helper turns the lambda into the property name string that
                // PropertyChangedEventArgs carries.
                propertyChanged(this, new PropertyChangedEventArgs(KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.DFDHCHFBEICJNEAPPMBAMKBFKIAIOANKAAPG.IIFBDJNEAOBENLOANCNJIMEKBMPGNIHJGPMM<POBHOGNKCPPFLJDGPCEBCFHANFJFODFBLIPH<T>, TProp>(propExpr)));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPresentersCleared(object sender, EventArgs e) {
            view.Views.Clear();
            EnsureActivePresenter();
        }

        /// <summary>
        /// A replacement overwrites the view at the reported index with the new presenter's View.
        /// If the old presenter was active, it is no longer contained, so the first presenter
        /// becomes active.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPresenterReplaced(object sender, DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T> e) {
            ((IList<AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD>)view.Views)[e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE()] = ((PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM)(object)e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()).View;
            EnsureActivePresenter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPresenterInserted(object sender, LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T> e) {
            // Inserting at the same index keeps views in presenter order; the first presenter
            // inserted into an empty list becomes active here.
            view.Views.Insert(e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE(), ((PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM)(object)e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF()).View);
            EnsureActivePresenter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnPresenterRemoved(object sender, LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T> e) {
            // Removes only the view; the removed presenter itself is not disposed.
            view.Views.RemoveAt(e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE());
            EnsureActivePresenter();
        }
    }
}
