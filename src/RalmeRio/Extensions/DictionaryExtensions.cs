using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace RalmeRio.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// A read-only view of the dictionary.
        /// </summary>
        public static IDictionary<TKey, TValue> AsReadOnly<TKey, TValue>(IDictionary<TKey, TValue> dictionary)
        {
            return new ReadOnlyDictionary<TKey, TValue>(dictionary);
        }

        /// <summary>
        /// Runs an action on the object and returns the object, so it can be set up inline.
        /// </summary>
        public static T Report<T>(this T item, Action<T> action)
        {
            action(item);
            return item;
        }
    }
}
