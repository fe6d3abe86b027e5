/*
 * Both methods wrap the given dictionary in a ReadOnlyDictionary, which is a view and not a copy.
 * Later changes to the source show through it, writes through it throw NotSupportedException, and
 * a null dictionary throws ArgumentNullException.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Utilities
{
    /// <summary>
    /// Read-only views of dictionaries.
    /// </summary>
    public static class CollectionHelper
    {
        public static IDictionary<TKey, TValue> ToReadOnly<TKey, TValue>(IDictionary<TKey, TValue> dictionary)
        {
            return new ReadOnlyDictionary<TKey, TValue>(dictionary);
        }

        public static IDictionary<TKey, TValue> AsReadOnly<TKey, TValue>(IDictionary<TKey, TValue> dictionary)
        {
            return ToReadOnly(dictionary);
        }
    }
}
