/*
 * Wraps an IDictionary through DictionaryDecoratorBase and turns each add, set, remove and clear
 * into notifications. The overridden item hooks first let the base change the data. They then
 * build a GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB argument holding the action, key, old value and new
 * value, and pass it to OnDictionaryChanged. That method runs the generic DictionaryChanged
 * handlers first, then the handlers registered through the OCBOACHEOGDPNEGJLAMILFCEHOGNPJGIIENI
 * interface. Clearing is raised on its own before the entries are removed. The handler lists live
 * in three delegate fields, each updated by a lock-free compare-and-swap loop.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Fennoro.Collection;

namespace ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM {
    public class MIEKHPJMFGABDKBJMFGFFCBEAGIMDMLCEEGG<TKey, TValue> : DictionaryDecoratorBase<TKey, TValue>, System.Collections.ICollection, System.Collections.IEnumerable, OCBOACHEOGDPNEGJLAMILFCEHOGNPJGIIENI, System.Collections.IDictionary, System.Collections.Generic.ICollection<System.Collections.Generic.KeyValuePair<TKey, TValue>>, System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<TKey, TValue>>, AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue>, System.Collections.Generic.IDictionary<TKey, TValue> {
        /// <summary>
        /// Handlers for Clearing; null while nobody is subscribed.
        /// </summary>
        private EventHandler _clearingHandler;
        /// <summary>
        /// Handlers for the generic DictionaryChanged event; null while nobody is subscribed.
        /// </summary>
        private EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> _dictionaryChangedHandler;
        /// <summary>
        /// Handlers subscribed through the OCBOACHEOGDPNEGJLAMILFCEHOGNPJGIIENI interface's
        /// DictionaryChanged, reached only through the private _nonGenericDictionaryChanged event.
        /// </summary>
        private EventHandler<HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA> _nonGenericDictionaryChangedHandler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MIEKHPJMFGABDKBJMFGFFCBEAGIMDMLCEEGG() {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }

        /// <summary>
        /// Hands dict to DictionaryDecoratorBase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MIEKHPJMFGABDKBJMFGFFCBEAGIMDMLCEEGG(System.Collections.Generic.IDictionary<TKey, TValue> dict) : base(dict) {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void AddItem(TKey key, TValue value) {
            base.AddItem(key, value);
            // An add has no previous value, so the old value is default(TValue). The event is
            // built only after base.AddItem returns, so an add that throws raises nothing.
            OnDictionaryChanged(new GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>(DictionaryChangedAction.AddKey, key, default(TValue), value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void SetItem(TKey key, TValue value) {
            // Read before the base call so the event can report the value being replaced; e.g.
            // setting key "a" from 1 to 2 raises ChangeKeyValue with old 1 and new 2.
            TValue oldValue = this[key];
            base.SetItem(key, value);
            OnDictionaryChanged(new GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>(DictionaryChangedAction.ChangeKeyValue, key, oldValue, value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ClearItems() {
            // Raised before base.ClearItems so Clearing handlers can still read the entries; the
            // Clear change event that follows carries no key or values.
            OnClearing();
            base.ClearItems();
            OnDictionaryChanged(new GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>(DictionaryChangedAction.Clear));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RemoveItem(TKey key) {
            // Captured before base.RemoveItem so the event can report the removed value as old,
            // with default(TValue) as new.
            TValue oldValue = this[key];
            base.RemoveItem(key);
            OnDictionaryChanged(new GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>(DictionaryChangedAction.RemoveKey, key, oldValue, default(TValue)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override TValue GetItem(TKey key) {
            // Reads pass straight through and raise no event.
            return base.GetItem(key);
        }

        public event EventHandler Clearing {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                // Lock-free subscribe: combine onto a snapshot and publish only if the field still
                // holds that snapshot. If another thread changed it first, CompareExchange returns
                // the newer list and the loop retries with it, so no concurrent subscription is
                // lost.
                EventHandler eventHandler = this._clearingHandler;
                EventHandler eventHandler2;
                do {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine((Delegate)eventHandler2, (Delegate)value);
                    eventHandler = Interlocked.CompareExchange(ref this._clearingHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                // Same retry loop as add, but with Delegate.Remove; removing a handler that is not
                // in the list leaves the list unchanged.
                EventHandler eventHandler = this._clearingHandler;
                EventHandler eventHandler2;
                do {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove((Delegate)eventHandler2, (Delegate)value);
                    eventHandler = Interlocked.CompareExchange(ref this._clearingHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnClearing() {
            if (this._clearingHandler != null) {
                this._clearingHandler(this, EventArgs.Empty);
            }
        }

        public event EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> DictionaryChanged {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                // Same compare-and-swap subscribe loop as Clearing, applied to the generic handler
                // field.
                EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> eventHandler = this._dictionaryChangedHandler;
                EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> eventHandler2;
                do {
                    eventHandler2 = eventHandler;
                    EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> value2 = (EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>>)Delegate.Combine((Delegate)eventHandler2, (Delegate)value);
                    eventHandler = Interlocked.CompareExchange(ref this._dictionaryChangedHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> eventHandler = this._dictionaryChangedHandler;
                EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> eventHandler2;
                do {
                    eventHandler2 = eventHandler;
                    EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> value2 = (EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>>)Delegate.Remove((Delegate)eventHandler2, (Delegate)value);
                    eventHandler = Interlocked.CompareExchange(ref this._dictionaryChangedHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        event EventHandler<HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA> OCBOACHEOGDPNEGJLAMILFCEHOGNPJGIIENI.DictionaryChanged {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                // The explicit interface event forwards to the private event, so these subscribers
                // land in _nonGenericDictionaryChangedHandler rather than in the generic list.
                _nonGenericDictionaryChanged += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                _nonGenericDictionaryChanged -= value;
            }
        }

        private event EventHandler<HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA> _nonGenericDictionaryChanged {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add {
                // Same compare-and-swap loop, on the non-generic handler field.
                EventHandler<HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA> eventHandler = this._nonGenericDictionaryChangedHandler;
                EventHandler<HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA> eventHandler2;
                do {
                    eventHandler2 = eventHandler;
                    EventHandler<HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA> value2 = (EventHandler<HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA>)Delegate.Combine((Delegate)eventHandler2, (Delegate)value);
                    eventHandler = Interlocked.CompareExchange(ref this._nonGenericDictionaryChangedHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove {
                EventHandler<HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA> eventHandler = this._nonGenericDictionaryChangedHandler;
                EventHandler<HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA> eventHandler2;
                do {
                    eventHandler2 = eventHandler;
                    EventHandler<HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA> value2 = (EventHandler<HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA>)Delegate.Remove((Delegate)eventHandler2, (Delegate)value);
                    eventHandler = Interlocked.CompareExchange(ref this._nonGenericDictionaryChangedHandler, value2, eventHandler2);
                }
                while (eventHandler != eventHandler2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnDictionaryChanged(GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue> e) {
            // Generic subscribers run first, then non-generic ones receive the argument cast to
            // HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA; each list is invoked only if non-null.
            if (this._dictionaryChangedHandler != null) {
                this._dictionaryChangedHandler(this, e);
            }
            if (this._nonGenericDictionaryChangedHandler != null) {
                this._nonGenericDictionaryChangedHandler(this, (HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA)e);
            }
        }
    }
}
