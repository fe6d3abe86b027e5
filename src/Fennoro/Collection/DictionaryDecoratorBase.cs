/*
 * Wraps a dictionary so that every change passes through protected virtual hooks (AddItem,
 * SetItem, RemoveItem, ClearItems) and reads pass through GetItem and ContainsKey. A subclass can
 * override those hooks to check, alter or report each operation. The generic and non-generic entry
 * points all lead into the same hooks. Counts, key and value views, enumeration and copying read
 * the wrapped dictionary directly. Presence checks that decide which hook runs also go straight to
 * the wrapped dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Fennoro.Collection
{
	/// <summary>
	/// Wraps a dictionary and sends every read and change through the virtual AddItem, SetItem,
	/// RemoveItem, ClearItems, GetItem and ContainsKey, so a subclass can change or report them.
	/// Setting a key through the indexer adds it when it is absent and sets it otherwise.
	/// </summary>
	public abstract class DictionaryDecoratorBase<TKey, TValue> : IDictionary<TKey, TValue>, IDictionary
	{
		/// <summary>
		/// The wrapped store, fixed at construction; the parameterless constructor supplies a new
		/// Dictionary.
		/// </summary>
		private readonly IDictionary<TKey, TValue> dictionary;

		protected DictionaryDecoratorBase()
			: this(new Dictionary<TKey, TValue>())
		{
		}

		protected DictionaryDecoratorBase(IDictionary<TKey, TValue> dictionary)
		{
			// A null store is refused at once, so no member needs a null check later.
			if (dictionary == null)
			{
				throw new ArgumentNullException("dictionary");
			}
			this.dictionary = dictionary;
		}

		/// <summary>
		/// With the default Dictionary a duplicate key throws here; both Add overloads and
		/// IDictionary.Add reach this hook without checking first.
		/// </summary>
		protected virtual void AddItem(TKey key, TValue value)
		{
			dictionary.Add(key, value);
		}

		protected virtual void SetItem(TKey key, TValue value)
		{
			dictionary[key] = value;
		}

		protected virtual void RemoveItem(TKey key)
		{
			dictionary.Remove(key);
		}

		protected virtual void ClearItems()
		{
			dictionary.Clear();
		}

		/// <summary>
		/// With the default Dictionary an absent key throws; TryGetValue and the non-generic
		/// indexer check ContainsKey before calling this.
		/// </summary>
		protected virtual TValue GetItem(TKey key)
		{
			return dictionary[key];
		}

		public virtual bool ContainsKey(TKey key)
		{
			return dictionary.ContainsKey(key);
		}

		public TValue this[TKey key]
		{
			get { return GetItem(key); }
			set
			{
				// Asks the wrapped dictionary, not the overridable ContainsKey, so the choice
				// between SetItem and AddItem follows the real contents.
				if (dictionary.ContainsKey(key))
				{
					SetItem(key, value);
				}
				else
				{
					AddItem(key, value);
				}
			}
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
			get { return dictionary.IsReadOnly; }
		}

		public void Add(TKey key, TValue value)
		{
			AddItem(key, value);
		}

		public bool Remove(TKey key)
		{
			// RemoveItem only ever sees keys that are present; an absent key returns false without
			// calling the hook.
			if (!dictionary.ContainsKey(key))
			{
				return false;
			}
			RemoveItem(key);
			return true;
		}

		public bool TryGetValue(TKey key, out TValue value)
		{
			// Uses the overridable ContainsKey and GetItem, so a subclass that hides or maps keys
			// is honoured here too.
			if (ContainsKey(key))
			{
				value = GetItem(key);
				return true;
			}
			value = default(TValue);
			return false;
		}

		public void Clear()
		{
			ClearItems();
		}

		public void Add(KeyValuePair<TKey, TValue> item)
		{
			AddItem(item.Key, item.Value);
		}

		public bool Contains(KeyValuePair<TKey, TValue> item)
		{
			return dictionary.Contains(item);
		}

		public void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
		{
			dictionary.CopyTo(array, arrayIndex);
		}

		public bool Remove(KeyValuePair<TKey, TValue> item)
		{
			// The pair must match both key and value; when it does, removal goes through
			// RemoveItem by key.
			if (!dictionary.Contains(item))
			{
				return false;
			}
			RemoveItem(item.Key);
			return true;
		}

		public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator()
		{
			return dictionary.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		bool IDictionary.IsFixedSize
		{
			get { return false; }
		}

		ICollection IDictionary.Keys
		{
			// Copied into a list to meet the non-generic ICollection type, so later changes do not
			// show in the returned copy.
			get { return dictionary.Keys.ToList(); }
		}

		ICollection IDictionary.Values
		{
			get { return dictionary.Values.ToList(); }
		}

		object IDictionary.this[object key]
		{
			// A key of the wrong type, or an absent key, gives null instead of throwing.
			get { return key is TKey && ContainsKey((TKey)key) ? (object)GetItem((TKey)key) : null; }
			// Wrong key or value types throw on the cast; otherwise it uses the generic indexer,
			// so the add-or-set choice applies.
			set { this[(TKey)key] = (TValue)value; }
		}

		void IDictionary.Add(object key, object value)
		{
			AddItem((TKey)key, (TValue)value);
		}

		bool IDictionary.Contains(object key)
		{
			return key is TKey && ContainsKey((TKey)key);
		}

		IDictionaryEnumerator IDictionary.GetEnumerator()
		{
			// A snapshot, so the enumeration is not disturbed by changes made while it runs.
			return new Dictionary<TKey, TValue>(dictionary).GetEnumerator();
		}

		void IDictionary.Remove(object key)
		{
			// A key of another type is silently ignored.
			if (key is TKey)
			{
				Remove((TKey)key);
			}
		}

		/// <summary>
		/// Copies the entries out as KeyValuePair items.
		/// </summary>
		void ICollection.CopyTo(Array array, int index)
		{
			((ICollection)dictionary.ToArray()).CopyTo(array, index);
		}

		bool ICollection.IsSynchronized
		{
			get { return false; }
		}

		object ICollection.SyncRoot
		{
			get { return this; }
		}
	}
}
