/*
 * Pairs a binding owner with a monitor and turns each Handler call into a new handler object that
 * carries both, plus the given callbacks. Each handler made this way keeps its own binding, so two
 * Handler calls attach their callbacks independently.
 */
namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
using Fennoro.DataBinder;
    public class KILDGAACJGEBGDPAFEIHGNOONBBDJMBIENLA<TBindingOwner, TEventOwner> : IEventBindingOwner<TBindingOwner, TEventOwner> where TEventOwner : class
    {
        private readonly TBindingOwner _bindingOwner;
        private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TEventOwner> _eventOwnerMonitor;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KILDGAACJGEBGDPAFEIHGNOONBBDJMBIENLA(TBindingOwner bindingOwner, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TEventOwner> eventOwnerMonitor)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();

            // The callbacks are not checked here, and a null one makes the handler's constructor
            // throw when Handler is called.
            if (eventOwnerMonitor == null)
            {
                throw new System.ArgumentNullException();
            }
            
            _bindingOwner = bindingOwner;
            _eventOwnerMonitor = eventOwnerMonitor;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IEventBindingHandler<TBindingOwner, TEventOwner> Handler(System.Action<TEventOwner> attachHandler, System.Action<TEventOwner> detachHandler)
        {
            return new HCHKKGLFCBKLOBFCMPEMGBMNDMDEDPMKIMID<TBindingOwner, TEventOwner>(_bindingOwner, _eventOwnerMonitor, attachHandler, detachHandler);
        }
    }
}
