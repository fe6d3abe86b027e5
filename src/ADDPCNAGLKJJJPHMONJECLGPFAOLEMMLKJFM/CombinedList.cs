/*
 * Presents two source lists as one read-only list in which every item of second follows every item
 * of first. Reads go to first and then to second, with second's positions shifted by first.Count
 * as it is when the read runs. Insert, RemoveAt, Add, Clear, Remove and the indexer setter all
 * throw NotSupportedException, so changes are made on the sources. The constructor subscribes to
 * both sources' events and raises them again as this list's own, shifting second's indices. Each
 * item event is also raised as a CollectionChanged notification.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using Fennoro.Collection;

namespace ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM
{

	/// <summary>
	/// Implements the same list interface as its sources, so a combined list can itself be one
	/// source of another.
	/// </summary>
	public class CombinedList<T> : ICollection<T>, IList<T>, MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<T>, INotifyCollectionChanged
    {
		private readonly MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<T> first;
		private readonly MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<T> second;

		public CombinedList(MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<T> first, MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<T> second)
		{
			this.first = first;
			this.second = second;
			// Handlers for first pass event args through unchanged, since first's indices already
			// match combined positions.
			first.ItemChanged += First_ItemChanged;
			first.ItemInserted += First_ItemInserted;
			first.ItemRemoved += First_ItemRemoved;
			first.CollectionChanged += First_CollectionChanged;
			// Handlers for second rebuild the args with first.Count added to the index.
			second.ItemChanged += Second_ItemChanged;
			second.ItemInserted += Second_ItemInserted;
			second.ItemRemoved += Second_ItemRemoved;
			second.CollectionChanged += Second_CollectionChanged;
		}

		[method: MethodImpl( MethodImplOptions.NoInlining )]
        public event EventHandler Clearing;
        [MethodImpl( MethodImplOptions.NoInlining )]
        protected virtual void OnClearing() { if ( Clearing != null ) Clearing( this, EventArgs.Empty ); }
        [method: MethodImpl( MethodImplOptions.NoInlining )]
        public event EventHandler Cleared;
        [MethodImpl( MethodImplOptions.NoInlining )]
        protected virtual void OnCleared() { if ( Cleared != null ) Cleared( this, EventArgs.Empty ); }

		[method: MethodImpl( MethodImplOptions.NoInlining )]
		public event EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> ItemRemoved;
		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void OnItemRemoved(LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T> e) {
			if ( ItemRemoved != null )
				ItemRemoved( this, e );
			OnCollectionChanged( new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Remove, e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(), e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE() ) );
		}

		[method: MethodImpl( MethodImplOptions.NoInlining )]
		public event EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> ItemInserted;

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void OnItemInserted(LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T> e) {
			if ( ItemInserted != null )
				ItemInserted( this, e );
			OnCollectionChanged( new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Add, e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(), e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE() ) );
		}

		[method: MethodImpl( MethodImplOptions.NoInlining )]
		public event EventHandler<DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T>> ItemChanged;

		[MethodImpl( MethodImplOptions.NoInlining )]
		protected virtual void OnItemChanged(DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T> e) {
			if ( ItemChanged != null )
				ItemChanged( this, e );
			OnCollectionChanged( new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Replace, new[] { e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF() }, new[] { e.HEGCEPBJKHNDBDFNNPEOEDKFCAJCDOOKJHOE() }, e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE() ) );
		}

		
        [method: MethodImpl( MethodImplOptions.NoInlining )]
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        [MethodImpl( MethodImplOptions.NoInlining )]
        protected virtual void OnCollectionChanged( NotifyCollectionChangedEventArgs a ) {
            if ( CollectionChanged != null )
                CollectionChanged( this, a );
        }

		
        [MethodImpl( MethodImplOptions.NoInlining )]
        public int IndexOf(T item) {
			// Searching first before second means that when both sources hold an equal item, the
			// position in first is returned. For example, with three items in first and the item
			// at index 1 of second, the result is 1 + 3 = 4.
			var a = first.IndexOf( item );
			if ( a >= 0 )
				return a;
			a = second.IndexOf( item );
			if ( a < 0 )
				return -1;
			return a + first.Count;
		}
        
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void Insert(int a, T item) { throw new NotSupportedException(); }
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void RemoveAt(int a) { throw new NotSupportedException(); }
        
        public T this[int a] {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get { 
				// Example: with first.Count 3, a = 3 reads second[0] and a = 2 reads first[2]. A
				// negative index is below first.Count, so first handles it.
				if ( a >= first.Count )
					return second[a - first.Count];
				return first[a];
			}
			[MethodImpl( MethodImplOptions.NoInlining )]
            set { throw new NotSupportedException(); }
        }
        
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void Add(T item) { throw new NotSupportedException(); }
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void Clear() { throw new NotSupportedException(); }
        [MethodImpl( MethodImplOptions.NoInlining )]
        public bool Contains(T item) { return IndexOf( item ) >= 0; }
        
        [MethodImpl( MethodImplOptions.NoInlining )]
        public void CopyTo(T[] a, int b) {
			// Second is written right after first's items. With b = 0 and three items in first,
			// second starts at array index 3.
			first.CopyTo( a, b );
			second.CopyTo( a, b + first.Count );
		}
        public int Count {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get { return first.Count + second.Count; }
        }
        public bool IsReadOnly {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get { return true; }
        }
        [MethodImpl( MethodImplOptions.NoInlining )]
        public bool Remove(T item) { throw new NotSupportedException(); }
        
        [MethodImpl( MethodImplOptions.NoInlining )]
        public IEnumerator<T> GetEnumerator() { return first.Concat( second ).GetEnumerator(); }
        [MethodImpl( MethodImplOptions.NoInlining )]
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
        

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void First_ItemChanged(object a, DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T> e) {
			OnItemChanged( e );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void First_ItemInserted(object a, LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T> e) {
			OnItemInserted( e );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void First_ItemRemoved(object a, LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T> e) {
			OnItemRemoved( e );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void First_CollectionChanged(object a, NotifyCollectionChangedEventArgs b) {
			// Only Reset is passed on, with the source's args unchanged. Add, Remove and Replace
			// notifications come from the item handlers instead.
			if ( b.Action == NotifyCollectionChangedAction.Reset )
				OnCollectionChanged( b );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void Second_ItemChanged(object a, DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T> e) {
			// first.Count is read when the event is handled. Example: an item changed at index 2
			// of second, with first holding 5 items, is reported at index 7.
			OnItemChanged( new DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T>( e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(), e.HEGCEPBJKHNDBDFNNPEOEDKFCAJCDOOKJHOE(), e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE() + first.Count ) );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void Second_ItemInserted(object a, LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T> e) {
			OnItemInserted( new LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>( e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(), e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE() + first.Count ) );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void Second_ItemRemoved(object a, LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T> e) {
			OnItemRemoved( new LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>( e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(), e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE() + first.Count ) );
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		private void Second_CollectionChanged(object a, NotifyCollectionChangedEventArgs b) {
			if ( b.Action == NotifyCollectionChangedAction.Reset )
				OnCollectionChanged( b );
		}

	}

}
