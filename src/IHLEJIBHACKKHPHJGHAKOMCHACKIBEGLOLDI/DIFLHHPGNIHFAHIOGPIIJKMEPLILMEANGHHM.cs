/*
 * Wraps a single module that implements the CALLETO interface. Graph calls and the NewData
 * settings are forwarded to it, its GraphChanged event is re-raised, and four of its property
 * names are passed on as this object's own PropertyChanged. A derived class must attach the module
 * through the protected method before any forwarding member is used, because until then _module is
 * null. Dispose(true) raises OnDisposing, unsubscribes from the module and disposes it.
 * Subscriptions to all three events are added and removed with lock-free compare-and-swap loops.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public class DIFLHHPGNIHFAHIOGPIIJKMEPLILMEANGHHM :
        DRARENEX.EIKLDFHGMOFEBEPDNNFGFBCCBGAIBOIAJOMK,
        DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG,
        CALLETO.JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP,
		INotifyPropertyChanged,
		IDisposable
    {
        public DIFLHHPGNIHFAHIOGPIIJKMEPLILMEANGHHM()
        {
        }

        /// <summary>
        /// Builds the relayed-name list once for every instance and makes it read-only. Because the
        /// names come from lambdas, they stay tied to the interface members. NewDataFollowRange is
        /// not listed, so the module's changes to it are never passed on.
        /// </summary>
        static DIFLHHPGNIHFAHIOGPIIJKMEPLILMEANGHHM()
        {
            _relayedProperties = new List<string>
            {
                GetPropName(obj => obj.Graph),
                GetPropName(obj => obj.NewDataFollow),
                GetPropName(obj => obj.NewDataExpandIncrement),
                GetPropName(obj => obj.NewDataExpandMinRange)
			}.AsReadOnly();
        }

        /// <summary>
        /// Passes the expression tree to a helper and returns the string it gives back. That string
        /// is what OnModulePropertyChanged compares against incoming names.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
	    private static string GetPropName<TProp>(Expression<Func<CALLETO.JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP, TProp>> propExpr)
		{
            return KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE.DFDHCHFBEICJNEAPPMBAMKBFKIAIOANKAAPG.IIFBDJNEAOBENLOANCNJIMEKBMPGNIHJGPMM<CALLETO.JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP, TProp>(propExpr);
		}

        /// <summary>
        /// Binds the wrapper to its module. The check order matters: a second call throws
        /// InvalidOperationException even if its argument is null, so an instance gets at most one
        /// module in its lifetime.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ILAMLJFDHFKLPMJBCCNDKLIFKDOEGCLDGMBD(CALLETO.JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP module)
        {
			if (_module != null)
		        throw new InvalidOperationException();

			if (module == null)
		        throw new ArgumentNullException();

			_module = module;
			// Both subscriptions made here are removed again in Dispose(true).
			_module.GraphChanged += OnGraphChanged;
			_module.PropertyChanged += new PropertyChangedEventHandler(OnModulePropertyChanged);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnModulePropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// A name outside the four listed is dropped. So is a null or empty name, which is not
			// in the list either.
			if (_relayedProperties.Contains(e.PropertyName))
				OnPropertyChanged(e.PropertyName);
		}

        MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK CALLETO.JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP.Graph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _module.Graph; }
        }

	    /** <summary>Raised when underlying graph changed</summary> */
        public event EventHandler GraphChanged
	    {
            // Reads the current delegate, builds the combined one, and publishes it only if the
            // field still holds what was read. For example, if another thread adds a handler
            // between the read and CompareExchange, the exchange returns that newer delegate. The
            // reference check then fails, and the loop retries with the newer value so neither
            // handler is lost.
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { EventHandler _eventHandler;
            EventHandler _currentEventHandler;
            do {

                _eventHandler = this._graphChanged;

                EventHandler _desiredValue = (EventHandler) Delegate.Combine(_eventHandler, value);

                _currentEventHandler = Interlocked.CompareExchange(ref this._graphChanged,
                _desiredValue, _eventHandler);

            } while(!ReferenceEquals(_currentEventHandler, _eventHandler)); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { EventHandler _eventHandler;
            EventHandler _currentEventHandler;
            do {

                _eventHandler = this._graphChanged;

                // Delegate.Remove returns the original delegate when value was never added, so the
                // exchange still succeeds and the loop ends.
                EventHandler _desiredValue = (EventHandler) Delegate.Remove(_eventHandler, value);

                _currentEventHandler = Interlocked.CompareExchange(ref this._graphChanged,
                _desiredValue, _eventHandler);

            } while(!ReferenceEquals(_currentEventHandler, _eventHandler)); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
	    protected virtual void OnGraphChanged(object sender, EventArgs e)
		{
            // The module's sender is passed on unchanged, so subscribers receive the module as
            // sender, not this wrapper.
            _graphChanged?.Invoke(sender, e);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
	    void CALLETO.JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP.AttachToGraph(MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK graph)
		{
			_module.AttachToGraph(graph);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DetachFromGraph()
		{
			_module.DetachFromGraph();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateGraph()
		{
			_module.UpdateGraph();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PopulateGraphLine(MELTALIO.IGraphLine line, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
		{
			_module.PopulateGraphLine(line, valueType);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateGraphLine(MELTALIO.IGraphLine line, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
		{
			_module.UpdateGraphLine(line, valueType);
		}

        /// <summary>
        /// Always reads false, and the setter discards whatever is assigned.
        /// </summary>
        public bool MipResponseGraph
	    {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
			}
        }

        /// <summary>
        /// The setter raises no event itself. Subscribers hear of the change only if the module
        /// raises PropertyChanged for this name.
        /// </summary>
        public bool NewDataFollow
	    {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _module.NewDataFollow; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				_module.NewDataFollow = value;
			}
        }

        public int NewDataFollowRange
	    {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _module.NewDataFollowRange; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				_module.NewDataFollowRange = value;
			}
        }

        public int NewDataExpandIncrement
	    {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _module.NewDataExpandIncrement; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				_module.NewDataExpandIncrement = value;
			}
        }

        public int NewDataExpandMinRange
	    {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _module.NewDataExpandMinRange; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
			{
				_module.NewDataExpandMinRange = value;
			}
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> GetAllowedValueTypes()
		{
			return _module.GetAllowedValueTypes();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
		{
			Dispose(true);
		}

        /// <summary>
        /// The finalizer is a safety net for instances that were never disposed. It leaves the
        /// module and subscribers untouched on the finalizer thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        ~DIFLHHPGNIHFAHIOGPIIJKMEPLILMEANGHHM()
		{
			Dispose(false);
		}

        /// <summary>
        /// Uses the same compare-and-swap pattern as GraphChanged. Handlers run at the start of
        /// Dispose(true), while the module is still attached.
        /// </summary>
        public event EventHandler OnDisposing
	    {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { EventHandler _eventHandler;
            EventHandler _currentEventHandler;
            do {

                _eventHandler = this._onDisposing;

                EventHandler _desiredValue = (EventHandler) Delegate.Combine(_eventHandler, value);

                _currentEventHandler = Interlocked.CompareExchange(ref this._onDisposing,
                _desiredValue, _eventHandler);

            } while(!ReferenceEquals(_currentEventHandler, _eventHandler)); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { EventHandler _eventHandler;
            EventHandler _currentEventHandler;
            do {

                _eventHandler = this._onDisposing;

                EventHandler _desiredValue = (EventHandler) Delegate.Remove(_eventHandler, value);

                _currentEventHandler = Interlocked.CompareExchange(ref this._onDisposing,
                _desiredValue, _eventHandler);

            } while(!ReferenceEquals(_currentEventHandler, _eventHandler)); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
	    protected virtual void Dispose(bool disposing)
		{
			// This also runs from the finalizer. There the module may already have been
			// finalized, so no subscriber is called and the module is not touched.
			if (disposing == false)
				return;

			// Raised before unsubscribing so handlers can still reach a live module.
			_onDisposing?.Invoke(this, EventArgs.Empty);

			if (_module != null)
			{
				_module.GraphChanged -= OnGraphChanged;
				_module.PropertyChanged -= new PropertyChangedEventHandler(OnModulePropertyChanged);
				// The wrapper owns the module, so disposing the wrapper disposes the module too.
				_module.Dispose();
			}

			// Stops the finalizer from running later for an instance that was already disposed
			// explicitly.
			if (disposing == true)
				GC.SuppressFinalize(this);
		}

        /** <summary>Raised when a property of the instance changed.</summary> */
        public event PropertyChangedEventHandler PropertyChanged
	    {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { PropertyChangedEventHandler _eventHandler;
            PropertyChangedEventHandler _currentEventHandler;
            do {

                _eventHandler = this._propertyChanged;

                PropertyChangedEventHandler _desiredValue = (PropertyChangedEventHandler) Delegate.Combine(_eventHandler, value);

                _currentEventHandler = Interlocked.CompareExchange(ref this._propertyChanged,
                _desiredValue, _eventHandler);

            } while(!ReferenceEquals(_currentEventHandler, _eventHandler)); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { PropertyChangedEventHandler _eventHandler;
            PropertyChangedEventHandler _currentEventHandler;
            do {

                _eventHandler = this._propertyChanged;

                PropertyChangedEventHandler _desiredValue = (PropertyChangedEventHandler) Delegate.Remove(_eventHandler, value);

                _currentEventHandler = Interlocked.CompareExchange(ref this._propertyChanged,
                _desiredValue, _eventHandler);

            } while(!ReferenceEquals(_currentEventHandler, _eventHandler)); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
	    protected virtual void OnPropertyChanged(string propertyName)
		{
			// Unlike OnGraphChanged, the sender here is always this wrapper.
			_propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Static and read-only after the static constructor runs, so it is shared by every
		/// instance without locking.
		/// </summary>
		private static IList<string> _relayedProperties;

		/// <summary>
		/// Null until the protected attach method runs, and never reassigned after that.
		/// </summary>
		private CALLETO.JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP
				_module;

        private EventHandler _graphChanged;

        private EventHandler _onDisposing;

        private PropertyChangedEventHandler _propertyChanged;
    }
}
