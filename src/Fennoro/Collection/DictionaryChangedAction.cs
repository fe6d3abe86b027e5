/*
 * Keeps an ordered list of key/value pairs in step with a dictionary and re-raises the list's
 * events with this collection as the sender. The private constructor fills the list from the
 * dictionary's current pairs, then subscribes to the list's events and the dictionary's
 * DictionaryChanged event. Each later dictionary change is applied to the list by
 * HANDLE_OnInternalDictionaryChanged, and the list raises the events that this class passes on. A
 * helper extension adds many items to a list, and ItemArgs carries an item with its index.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;

namespace Fennoro.Collection
{
    /// <summary>
    /// Each action is turned into one list operation by HANDLE_OnInternalDictionaryChanged: append,
    /// replace in place, remove at index, or clear.
    /// </summary>
    public enum DictionaryChangedAction
    {
        AddKey, RemoveKey, ChangeKeyValue, Clear
    }
    public class ObservableDictionary<TKey, TValue> : Collection<KeyValuePair<TKey, TValue>>, MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<KeyValuePair<TKey, TValue>>, INotifyCollectionChanged
    {
        /// <summary>
        /// Source of truth. Only its DictionaryChanged events move changes into the list.
        /// </summary>
        readonly AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue> internalDictionary;
        /// <summary>
        /// The same instance is handed to the base Collection, so this collection's indexer and
        /// Count read it directly.
        /// </summary>
        readonly MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<KeyValuePair<TKey, TValue>> internalList;

        /// <summary>
        /// The pairs of the dictionary in the order they were added, kept in step with it; the
        /// list's own events are passed on with this collection as the sender.
        /// </summary>
        public ObservableDictionary(AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue> dictionary)
            : this(dictionary, new ObservableItemCollection<KeyValuePair<TKey, TValue>>())
        {
        }

        /// <summary>
        /// Because base(list) wraps rather than copies the list, items added or removed through
        /// this collection's own methods change the list only and never reach the dictionary.
        /// </summary>
        ObservableDictionary(AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue> dictionary, MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<KeyValuePair<TKey, TValue>> list)
            : base(list)
        {
            internalDictionary = dictionary;
            internalList = list;
            // Existing pairs are copied before any handler is attached, so filling the list raises
            // no events from this collection.
            foreach (var pair in dictionary)
                list.Add(pair);
            list.Clearing += HANDLE_OnClearing;
            list.Cleared += HANDLE_OnCleared;
            list.ItemRemoved += HANDLE_OnItemRemoved;
            list.ItemInserted += HANDLE_OnItemInserted;
            list.ItemChanged += HANDLE_OnItemChanged;
            list.CollectionChanged += HANDLE_OnCollectionChanged;
            // Subscribed last, so dictionary changes start syncing only once the list holds the
            // starting pairs.
            dictionary.DictionaryChanged += HANDLE_OnInternalDictionaryChanged;
        }

        #region Events

        public event EventHandler Clearing;
        protected virtual void OnClearing()
        {
            if (this.Clearing != null)
                this.Clearing(this, EventArgs.Empty);
        }

        public event EventHandler Cleared;
        protected virtual void OnCleared()
        {
            if (this.Cleared != null)
                this.Cleared(this, EventArgs.Empty);
        }

        
        public event EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<KeyValuePair<TKey, TValue>>> ItemRemoved;
        protected virtual void OnItemRemoved(LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<KeyValuePair<TKey, TValue>> e)
        {
            if (this.ItemRemoved != null)
                this.ItemRemoved(this, e);
        }

        public event EventHandler<LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<KeyValuePair<TKey, TValue>>> ItemInserted;
        protected virtual void OnItemInserted(LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<KeyValuePair<TKey, TValue>> e)
        {
            if (this.ItemInserted != null)
                this.ItemInserted(this, e);
        }

        public event EventHandler<DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<KeyValuePair<TKey, TValue>>> ItemChanged;
        protected virtual void OnItemChanged(DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<KeyValuePair<TKey, TValue>> e)
        {
            if (this.ItemChanged != null)
                this.ItemChanged(this, e);
        }


        public event NotifyCollectionChangedEventHandler CollectionChanged;
        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (this.CollectionChanged != null)
                this.CollectionChanged(this, e);
        }


        /// <summary>
        /// Each list handler forwards the list's event unchanged. Only the sender becomes this
        /// collection.
        /// </summary>
        void HANDLE_OnClearing(object sender, EventArgs e)
        {
            this.OnClearing();
        }

        void HANDLE_OnCleared(object sender, EventArgs e)
        {
            this.OnCleared();
        }

        void HANDLE_OnItemRemoved(object sender, LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<KeyValuePair<TKey, TValue>> e)
        {
            this.OnItemRemoved(e);
        }

        void HANDLE_OnItemInserted(object sender, LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<KeyValuePair<TKey, TValue>> e)
        {
            this.OnItemInserted(e);
        }

        void HANDLE_OnItemChanged(object sender, DPKDIILJOPEHPMNLABLDCCDOBICKGPADAGFA<KeyValuePair<TKey, TValue>> e)
        {
            this.OnItemChanged(e);
        }

        void HANDLE_OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.OnCollectionChanged(e);
        }


        /// <summary>
        /// Keeps the list in step with the dictionary, so the list's own Added, Removed or Changed
        /// events then flow out through the forwarding handlers.
        /// </summary>
        void HANDLE_OnInternalDictionaryChanged(object sender, DictionaryChangedEventArgs<TKey, TValue> e)
        {
            switch (e.Action)
            {
                // Actions outside the four handled values leave the list untouched.
                default:
                    return;
                case DictionaryChangedAction.AddKey:
                    internalList.Add(new KeyValuePair< TKey, TValue>(e.Key, e.Value));
                    return;
                // Replaces the pair at the index that DAEGNKJLNEKOIBDKMIKGEPFNEEFKMOHFBNFN returns
                // for the key match, keeping its position. With list [(a,1),(b,2)] and b changed
                // to 5, index 1 is overwritten, giving [(a,1),(b,5)]. The IList cast exposes the
                // settable indexer.
                case DictionaryChangedAction.ChangeKeyValue:
                    ((IList<KeyValuePair<TKey, TValue>>)internalList)[internalList.DAEGNKJLNEKOIBDKMIKGEPFNEEFKMOHFBNFN(kvp => kvp.Key.Equals(e.Key))] = new KeyValuePair< TKey, TValue>(e.Key, e.Value);
                    return;
                case DictionaryChangedAction.Clear:
                    internalList.Clear();
                    return;
                // Looks up the index by the same key-equality predicate and removes the pair
                // there. Later pairs shift down one place.
                case DictionaryChangedAction.RemoveKey:
                    internalList.RemoveAt(internalList.DAEGNKJLNEKOIBDKMIKGEPFNEEFKMOHFBNFN(kvp => kvp.Key.Equals(e.Key)));
                    return;
            }
        }


        #endregion

    }

    /// <summary>
    /// Adds items in enumeration order and returns the same list, so calls can be chained.
    /// </summary>
    public static class DictionaryHelperMethod
    {
        public static MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<T> AddItems<T>(this MNNLDEBMHBDAIGICNHOOMGFJOPAKMAHPNLDP<T> list, IEnumerable<T> items)
        {
            foreach (T s in items)
                list.Add(s);

            return list;
        }
    }

    #region ItemArgs

    /// <summary>
    /// Pairs an item with an index. Both are set only by the constructor, because the setters are
    /// private.
    /// </summary>
    public class ItemArgs<T> : EventArgs
    {
        T item;
        int itemIndex;
        public ItemArgs(T item, int index)
        {
            this.Item = item; this.ItemIndex = index;
        }
        public T Item { get { return item; } private set { item = value; } }
        public int ItemIndex { get { return itemIndex; } private set {  itemIndex = value; } }
    }
    #endregion
}
