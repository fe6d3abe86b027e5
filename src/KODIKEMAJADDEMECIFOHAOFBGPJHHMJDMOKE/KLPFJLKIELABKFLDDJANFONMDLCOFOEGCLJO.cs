/*
 * Ties a binding owner to the object whose events will be bound. All three ToOwner overloads end
 * in the monitor-based one, which wraps the stored binding owner and the monitor in a new owner
 * object. A parameterless expression goes to a static helper. An expression that takes the binding
 * owner goes to the monitor factory together with the stored binding owner. Each path returns the
 * monitor that the first overload then uses.
 */
namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
using Fennoro.DataBinder;
    public class KLPFJLKIELABKFLDDJANFONMDLCOFOEGCLJO<TBindingOwner> : IEventBindingSource<TBindingOwner>
    {
        private readonly TBindingOwner _bindingOwner;
        private readonly JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO _monitorFactory;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public KLPFJLKIELABKFLDDJANFONMDLCOFOEGCLJO(TBindingOwner bindingOwner, JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO monitorFactory)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();

            // When TBindingOwner is a value type, the null comparison is always false, so only
            // reference-type owners can be rejected.
            if (bindingOwner == null || monitorFactory == null)
            {
                throw new System.ArgumentNullException();
            }
            
            _bindingOwner = bindingOwner;
            _monitorFactory = monitorFactory;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IEventBindingOwner<TBindingOwner, TEventOwner> ToOwner<TEventOwner>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TEventOwner> eventOwnerMonitor) where TEventOwner : class
        {
            // A null monitor is not caught here, and the owner object's constructor throws
            // ArgumentNullException for it.
            return new KILDGAACJGEBGDPAFEIHGNOONBBDJMBIENLA<TBindingOwner, TEventOwner>(_bindingOwner, eventOwnerMonitor);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IEventBindingOwner<TBindingOwner, TEventOwner> ToOwner<TEventOwner>(System.Linq.Expressions.Expression<System.Func<TEventOwner>> eventOwnerExpr) where TEventOwner : class
        {
            return ToOwner(OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(eventOwnerExpr));
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IEventBindingOwner<TBindingOwner, TEventOwner> ToOwner<TEventOwner>(System.Linq.Expressions.Expression<System.Func<TBindingOwner, TEventOwner>> eventOwnerExpr) where TEventOwner : class
        {
            return ToOwner<TEventOwner>(_monitorFactory.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB<TBindingOwner, TEventOwner>(eventOwnerExpr, _bindingOwner));
        }
    }
}
