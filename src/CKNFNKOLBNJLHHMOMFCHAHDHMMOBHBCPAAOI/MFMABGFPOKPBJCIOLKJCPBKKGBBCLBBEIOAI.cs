using System.Collections.Generic;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// Adds an item to a collection and returns the item (<see cref="CollectionExtensions.AddTo"/>).
    /// </summary>
    public static class MFMABGFPOKPBJCIOLKJCPBKKGBBCLBBEIOAI
    {
        public static T ILKOJEJJOANLBNNCEMOLADAGGGNJIAFINEID<T, TColl>(this T item, ICollection<TColl> coll)
        {
            return CollectionExtensions.AddTo(item, coll);
        }
    }
}
