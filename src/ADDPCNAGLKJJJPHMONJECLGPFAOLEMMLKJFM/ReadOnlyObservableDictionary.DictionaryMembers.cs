/*
 * Exposes a dictionary read-only. Every lookup, count, copy and enumeration goes to the wrapped
 * dictionary, and every member that would change it throws NotSupportedException whatever the
 * arguments. Nothing is cached, so the view always shows the wrapped dictionary's current content.
 * The constructor subscribes to the wrapped dictionary's Clearing and DictionaryChanged events,
 * which is how its changes reach this wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM
{
	/// <summary>
	/// The wrapped dictionary and the dictionary members: reads go to it, every change throws
	/// NotSupportedException, and its Clearing and DictionaryChanged are passed on.
	/// </summary>
	public partial class ReadOnlyObservableDictionary<TKey, TValue>
	{
		/// <summary>
		/// Set once in the constructor and never null afterwards.
		/// </summary>
		private readonly AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue> dictionary;

		public ReadOnlyObservableDictionary(AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue> dictionary)
		{
			// Checked before subscribing, so a null argument leaves no subscription behind.
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}
			this.dictionary = dictionary;
			// The wrapped dictionary's events now reference this wrapper, so the wrapper stays
			// reachable for as long as the dictionary is.
			dictionary.Clearing += OnInnerClearing;
			dictionary.DictionaryChanged += OnInnerDictionaryChanged;
		}

		public TValue this[TKey key]
		{
			get { return dictionary[key]; }
			// The setter always throws, even for a key that exists, so the indexer can only be
			// read.
			set { throw new NotSupportedException(); }
		}

		public ICollection<TKey> Keys
		{
			get { return dictionary.Keys; }
		}

		public ICollection<TValue> Values
		{
			get { return dictionary.Values; }
		}

		public int Count
		{
			get { return dictionary.Count; }
		}

		public bool IsReadOnly
		{
			// Reports true whether or not the wrapped dictionary is writable.
			get { return true; }
		}

		public bool ContainsKey(TKey key)
		{
			return dictionary.ContainsKey(key);
		}

		public bool TryGetValue(TKey key, out TValue value)
		{
			return dictionary.TryGetValue(key, out value);
		}

		public bool Contains(KeyValuePair<TKey, TValue> item)
		{
			return dictionary.Contains(item);
		}

		public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
		{
			dictionary.CopyTo(array, arrayIndex);
		}

		public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
		{
			return dictionary.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public void Add(TKey key, TValue value)
		{
			throw new NotSupportedException();
		}

		public bool Remove(TKey key)
		{
			throw new NotSupportedException();
		}

		public void Add(KeyValuePair<TKey, TValue> item)
		{
			throw new NotSupportedException();
		}

		public bool Remove(KeyValuePair<TKey, TValue> item)
		{
			throw new NotSupportedException();
		}

		public void Clear()
		{
			throw new NotSupportedException();
		}
	}
}
