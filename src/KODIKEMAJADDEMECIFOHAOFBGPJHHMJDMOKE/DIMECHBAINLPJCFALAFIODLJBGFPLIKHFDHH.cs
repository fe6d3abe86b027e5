/*
 * Keeps a pair of attach and detach callbacks hooked to whichever object a monitor currently
 * holds, and moves them each time the monitor raises ValueChanged. The constructor attaches to the
 * monitor's starting value before it subscribes. After that, every change detaches from the
 * previous object and attaches to the new one, skipping null on either side. Dispose unsubscribes
 * and detaches from the last object, and a flag makes that happen once and turns later change
 * notifications into no-ops.
 */
namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    public class DIMECHBAINLPJCFALAFIODLJBGFPLIKHFDHH<TEventOwner> : System.IDisposable where TEventOwner : class
    {
        private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TEventOwner> _ownerMonitor;
        private readonly System.Action<TEventOwner> _attachHandler;
        private readonly System.Action<TEventOwner> _detachHandler;

        private bool _disposed;
        /// <summary>
        /// The object the callbacks are attached to now, or null. Detach always uses this stored
        /// reference rather than the monitor's new value, so the old object is released after the
        /// monitor has moved on.
        /// </summary>
        private TEventOwner _currentOwner;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DIMECHBAINLPJCFALAFIODLJBGFPLIKHFDHH(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TEventOwner> ownerMonitor, System.Action<TEventOwner> attachHandler, System.Action<TEventOwner> detachHandler)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            
            if (ownerMonitor == null || attachHandler == null || detachHandler == null)
            {
                throw new System.ArgumentNullException();
            }

            _ownerMonitor = ownerMonitor;
            _attachHandler = attachHandler;
            _detachHandler = detachHandler;
            UpdateOwner();
            _ownerMonitor.ValueChanged += OnOwnerChanged;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void UpdateOwner()
        {
            // Example: a change from A to B gives detach(A) and then attach(B). A change to null
            // only detaches. A notification that reports the same object again detaches it and
            // attaches it again.
            if (_currentOwner != null)
            {
                _detachHandler(_currentOwner);
            }
            
            _currentOwner = _ownerMonitor.Value;

            if (_currentOwner != null)
            {
                _attachHandler(_currentOwner);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        ~DIMECHBAINLPJCFALAFIODLJBGFPLIKHFDHH()
        {
            Dispose(false);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            // The flag is set before cleanup, so a Dispose call made from inside the detach
            // callback returns at once instead of detaching twice.
            _disposed = true;

            // On the finalizer path the monitor and callbacks are left alone, because those
            // objects may already have been finalized.
            if (disposing)
            {
                _ownerMonitor.ValueChanged -= OnOwnerChanged;

                if (_currentOwner != null)
                {
                    _detachHandler(_currentOwner);
                    _currentOwner = null;
                }

                System.GC.SuppressFinalize(this);
            }
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OnOwnerChanged(object sender, System.EventArgs e)
        {
            // After disposal, owner changes are ignored, so no further attach or detach calls
            // happen.
            if (_disposed)
            {
                return;
            }

            UpdateOwner();
        }
    }
}
