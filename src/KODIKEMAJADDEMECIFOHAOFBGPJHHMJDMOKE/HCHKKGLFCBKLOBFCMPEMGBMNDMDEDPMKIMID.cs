/*
 * Lazily builds one owner-tracking binding from a monitor and a pair of attach and detach
 * callbacks. It passes that binding to each Add callback and returns the binding owner so that
 * calls can be chained. The binding is created on the first Add, so the attach callback first runs
 * then and not at construction.
 */
namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
using Fennoro.DataBinder;
    public class HCHKKGLFCBKLOBFCMPEMGBMNDMDEDPMKIMID<TBindingOwner, TEventOwner> : IEventBindingHandler<TBindingOwner, TEventOwner> where TEventOwner : class
    {
        /// <summary>
        /// This is null until the first Add, and afterwards every Add hands out this same instance.
        /// </summary>
        private System.IDisposable _binding;
        
        private readonly TBindingOwner _bindingOwner;
        private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TEventOwner> _eventOwnerMonitor;
        private readonly System.Action<TEventOwner> _attachHandler;
        private readonly System.Action<TEventOwner> _detachHandler;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public HCHKKGLFCBKLOBFCMPEMGBMNDMDEDPMKIMID(TBindingOwner bindingOwner, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TEventOwner> eventOwnerMonitor, System.Action<TEventOwner> attachHandler, System.Action<TEventOwner> detachHandler)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            
            // Only the monitor and the callbacks are required, and bindingOwner is stored even
            // when it is null.
            if (eventOwnerMonitor == null || attachHandler == null || detachHandler == null)
            {
                throw new System.ArgumentNullException();
            }

            _bindingOwner = bindingOwner;
            _eventOwnerMonitor = eventOwnerMonitor;
            _attachHandler = attachHandler;
            _detachHandler = detachHandler;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TBindingOwner Add(System.Action<System.IDisposable> bindingAction)
        {
            if (_binding == null)
            {
                CreateBinding();
            }
            
            // A null action still creates the binding, so Add(null) on its own starts tracking.
            if (bindingAction != null)
            {
                bindingAction(_binding);
            }

            return _bindingOwner;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void CreateBinding()
        {
            _binding = new DIMECHBAINLPJCFALAFIODLJBGFPLIKHFDHH<TEventOwner>(_eventOwnerMonitor, _attachHandler, _detachHandler);
        }
    }
}
