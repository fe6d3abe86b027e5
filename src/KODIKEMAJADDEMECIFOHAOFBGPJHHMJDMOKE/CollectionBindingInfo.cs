/*
 * Extends the source-side binding description with the target side, as a property wrapper or a
 * list, plus an optional converter. CollectionBinding reads these fields and prefers
 * TargetProperty over TargetCollection.
 */
using System;
using System.Collections.Generic;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
    public class CollectionBindingInfo<TSrc, TDst> : BindingInfo<TSrc>
    {
        public INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON TargetProperty = null;
        public IList<TDst> TargetCollection = null;
        /// <summary>
        /// When null, items are cast from TSrc to TDst through object instead of converted.
        /// </summary>
        public Func<TSrc, TDst> Converter = null;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CollectionBindingInfo()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CollectionBindingInfo(BindingInfo<TSrc> info)
            : base(info)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
