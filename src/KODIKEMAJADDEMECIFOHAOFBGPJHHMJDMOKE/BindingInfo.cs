/*
 * Holds the source side of a binding, either a property wrapper or a collection, and serves as a
 * template that copies both settings into new binding descriptions of derived types.
 */
using System;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    public class BindingInfo<TSrc>
    {
        public INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON SourceProperty = null;
        public ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<TSrc> SourceCollection = null;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BindingInfo()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }

        /// <summary>
        /// Takes over both source settings of info, which must not be null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BindingInfo(BindingInfo<TSrc> info)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            SourceProperty = info.SourceProperty;
            SourceCollection = info.SourceCollection;
        }

        /// <summary>
        /// T must be BindingInfo&lt;TSrc&gt; or derive from it; otherwise the cast through object
        /// throws InvalidCastException after the new instance has already been built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public T Create<T>() where T : new()
        {
            T retVal = new T();

            ((BindingInfo<TSrc>)(object)retVal).SourceCollection = SourceCollection;
            ((BindingInfo<TSrc>)(object)retVal).SourceProperty = SourceProperty;
            return retVal;
        }

        /// <summary>
        /// The initializer runs after the source fields are copied, so it can override them; a null
        /// initializer throws NullReferenceException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public T Create<T>(Action<T> initializer) where T : new()
        {
            T retVal = this.Create<T>();
            initializer(retVal);
            return retVal;
        }
    }
}
