/*
 * Presents an untyped IList as an IList<T> by forwarding every member to the wrapped list and
 * casting items to T only when they are read. Writes pass T values straight through, and the
 * wrapper keeps no state of its own, so changes made directly to the wrapped list show up here at
 * once.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM
{
	/// <summary>
	/// Typed view of an untyped list: every call goes to the wrapped list, with items cast to T.
	/// </summary>
	public class MENHACPCPFBNNJEJJHONNNOHKNGDEIJHFAKF<T> : IList<T>
	{
		/// <summary>
		/// The only state; every member reads and writes through it.
		/// </summary>
		private readonly IList list;

		public MENHACPCPFBNNJEJJHONNNOHKNGDEIJHFAKF(IList list)
		{
			this.list = list;
		}

		public T this[int index]
		{
			// The cast runs on each read, so a stored item of another type throws
			// InvalidCastException here, not when it was added.
			get { return (T)list[index]; }
			set { list[index] = value; }
		}

		public int Count
		{
			get { return list.Count; }
		}

		public bool IsReadOnly
		{
			get { return list.IsReadOnly; }
		}

		public int IndexOf(T item)
		{
			return list.IndexOf(item);
		}

		public void Insert(int index, T item)
		{
			list.Insert(index, item);
		}

		public void RemoveAt(int index)
		{
			list.RemoveAt(index);
		}

		public void Add(T item)
		{
			list.Add(item);
		}

		public void Clear()
		{
			list.Clear();
		}

		public bool Contains(T item)
		{
			return list.Contains(item);
		}

		public void CopyTo(T[] array, int arrayIndex)
		{
			list.CopyTo(array, arrayIndex);
		}

		public bool Remove(T item)
		{
			// Only the first equal item, as found by the wrapped list's IndexOf, is removed; an
			// absent item returns false and leaves the list unchanged.
			int index = list.IndexOf(item);
			if (index < 0)
			{
				return false;
			}
			list.RemoveAt(index);
			return true;
		}

		public IEnumerator<T> GetEnumerator()
		{
			// Cast<T> is lazy, so each item is cast only when the enumeration reaches it, and a
			// bad item throws at that step.
			return list.Cast<T>().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			// The untyped path returns the wrapped list's own enumerator, so items come out
			// uncast.
			return list.GetEnumerator();
		}
	}
}
