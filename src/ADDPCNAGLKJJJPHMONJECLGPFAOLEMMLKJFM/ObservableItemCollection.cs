/*
 * A Collection<T> that raises events for changes that go through the base Collection<T> hooks:
 * clear, insert, remove and replace. Each overridden hook performs the base operation and calls an
 * On... method. That method fires the matching specific event (ItemInserted, ItemRemoved,
 * ItemChanged or Clearing/Cleared) and then turns it into a CollectionChanged notification through
 * OnItemsChanged. Subscribers to both kinds of event therefore see the specific one first. Handler
 * lists live in private delegate fields that the event accessors update without locks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
namespace ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM
{
	public class ObservableItemCollection<T> : Collection<T>, ICollection<T>, IEnumerable<T>, IEnumerable, IList<T>, MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<T>, INotifyCollectionChanged
	{
		/// <summary>
		/// Backing delegates for the events below. Each is null while nobody is subscribed, and the
		/// On... methods check for that before invoking.
		/// </summary>
		private EventHandler clearing;

		private EventHandler cleared;

		private EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> itemRemoved;

		private EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> itemInserted;

		private EventHandler<DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T>> itemChanged;

		/// <summary>
		/// Only OnItemsChanged invokes this field, so overriding that method controls every
		/// CollectionChanged notification.
		/// </summary>
		private NotifyCollectionChangedEventHandler collectionChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ObservableItemCollection()
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
		}

		public event EventHandler Clearing
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Lock-free subscribe: build a combined delegate from a snapshot and publish it
				// with CompareExchange only if the field still holds that snapshot. If another
				// thread swapped the field in between, the returned value becomes the new snapshot
				// and the loop retries, so no concurrent subscription is lost.
				EventHandler eventHandler = clearing;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref clearing, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				// Same retry loop as add, using Delegate.Remove; removing a handler that is not
				// subscribed leaves the list unchanged.
				EventHandler eventHandler = clearing;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref clearing, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Fires before the items are removed, so handlers can still read the old contents. It has
		/// no CollectionChanged counterpart.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnClearing()
		{
			if (clearing != null)
			{
				clearing(this, EventArgs.Empty);
			}
		}

		public event EventHandler Cleared
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Same compare-and-swap retry loop as the Clearing accessors.
				EventHandler eventHandler = cleared;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref cleared, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler eventHandler = cleared;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref cleared, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCleared()
		{
			if (cleared != null)
			{
				cleared(this, EventArgs.Empty);
			}
			// Reported as Reset because the removed items are no longer available to list;
			// listeners have to re-read the whole collection.
			OnItemsChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}

		public event EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> ItemRemoved
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Same compare-and-swap retry loop as the other event accessors.
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler = itemRemoved;
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> value2 = (EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>>)Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref itemRemoved, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler = itemRemoved;
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> value2 = (EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>>)Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref itemRemoved, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Turns the removal into a Remove notification that carries the item and the index it
		/// occupied, both taken from e.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnItemRemoved(LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T> e)
		{
			if (itemRemoved != null)
			{
				itemRemoved(this, e);
			}
			OnItemsChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(), e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE()));
		}

		public event EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> ItemInserted
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Same compare-and-swap retry loop as the other event accessors.
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler = itemInserted;
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> value2 = (EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>>)Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref itemInserted, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler = itemInserted;
				EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>> value2 = (EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>>)Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref itemInserted, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnItemInserted(LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T> e)
		{
			if (itemInserted != null)
			{
				itemInserted(this, e);
			}
			// Add notification built from the same item and index that InsertItem put into e.
			OnItemsChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(), e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE()));
		}

		public event EventHandler<DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T>> ItemChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Same compare-and-swap retry loop as the other event accessors.
				EventHandler<DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T>> eventHandler = itemChanged;
				EventHandler<DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T>> value2 = (EventHandler<DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T>>)Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref itemChanged, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T>> eventHandler = itemChanged;
				EventHandler<DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T>> value2 = (EventHandler<DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T>>)Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref itemChanged, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnItemChanged(DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T> e)
		{
			if (itemChanged != null)
			{
				itemChanged(this, e);
			}
			// Replace notification that pairs the new item with e.GetOldItem() at the same index,
			// so listeners can swap one for the other.
			OnItemsChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(), e.GetOldItem(), e.INHNAONBMGCFAJCBHGADCCGEDLJHDOIEEGFE()));
		}

		public event NotifyCollectionChangedEventHandler CollectionChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Same compare-and-swap retry loop as the other event accessors.
				NotifyCollectionChangedEventHandler notifyCollectionChangedEventHandler = collectionChanged;
				NotifyCollectionChangedEventHandler notifyCollectionChangedEventHandler2;
				do
				{
					notifyCollectionChangedEventHandler2 = notifyCollectionChangedEventHandler;
					NotifyCollectionChangedEventHandler value2 = (NotifyCollectionChangedEventHandler)Delegate.Combine(notifyCollectionChangedEventHandler2, value);
					notifyCollectionChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref collectionChanged, value2, notifyCollectionChangedEventHandler2);
				}
				while ((object)notifyCollectionChangedEventHandler != notifyCollectionChangedEventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				NotifyCollectionChangedEventHandler notifyCollectionChangedEventHandler = collectionChanged;
				NotifyCollectionChangedEventHandler notifyCollectionChangedEventHandler2;
				do
				{
					notifyCollectionChangedEventHandler2 = notifyCollectionChangedEventHandler;
					NotifyCollectionChangedEventHandler value2 = (NotifyCollectionChangedEventHandler)Delegate.Remove(notifyCollectionChangedEventHandler2, value);
					notifyCollectionChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref collectionChanged, value2, notifyCollectionChangedEventHandler2);
				}
				while ((object)notifyCollectionChangedEventHandler != notifyCollectionChangedEventHandler2);
			}
		}

		/// <summary>
		/// Single exit point for CollectionChanged; every On... method except OnClearing ends here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnItemsChanged(NotifyCollectionChangedEventArgs e)
		{
			if (collectionChanged != null)
			{
				collectionChanged(this, e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void ClearItems()
		{
			// Order matters. Clearing runs while the items are still present, then the base clears
			// them, then Cleared and the Reset notification follow. For example, a list of 3 items
			// raises Clearing while Count is 3 and Cleared when Count is 0.
			OnClearing();
			base.ClearItems();
			OnCleared();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void InsertItem(int index, T item)
		{
			// Events fire only after the base insert succeeds; an out-of-range index throws in
			// base.InsertItem and no event is raised. For example, inserting x at 1 into [a,b]
			// gives [a,x,b] and reports x at index 1.
			base.InsertItem(index, item);
			OnItemInserted(new LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>(item, index));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void RemoveItem(int index)
		{
			// The item must be read before removal, because afterwards index points at the next
			// element or past the end. For example, removing index 0 of [a,b] reports a at 0, not
			// b.
			T item = base[index];
			base.RemoveItem(index);
			OnItemRemoved(new LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<T>(item, index));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void SetItem(int index, T item)
		{
			// Captured before the overwrite so the event can carry both values. For [a,b], setting
			// index 1 to c reports c replacing b at 1.
			T oldItem = base[index];
			base.SetItem(index, item);
			OnItemChanged(new DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<T>(item, oldItem, index));
		}
	}
}
