/*
 * Keeps code in step with the contents of observable dictionaries. DictionaryValuesAttacher runs
 * an attach callback on each value that enters a monitored dictionary. It runs a detach callback
 * on each value that leaves, whether through key removal, replacement, a clear, or the whole
 * dictionary being detached. DictionaryEntryValue watches a dictionary source and a key source and
 * exposes the entry under that key as its own value, recomputing it when either source or the
 * dictionary changes. The generic subclass adds typed reads and writes back into the dictionary,
 * and both classes route events and writes through an optional synchronizing object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Fennoro.Collection;
using ObservableCollections;

namespace Fpc.Variables
{
    public partial class
        DictionaryValuesAttacher<TKey, TValue> : IDisposable
        where TValue : class
    {
        /// <summary>
        /// Holds the link to the dictionary monitor; disposing it in Dispose is what ends the
        /// tracking.
        /// </summary>
        readonly IDisposable attachment;
        readonly Action<TValue> attachHandler;
        readonly Action<TValue> detachHandler;
        ObservableDictionary<TKey, TValue> dictionary;
        /// <summary>
        /// Set once by Dispose; every event handler checks it first, so callbacks that arrive late
        /// do nothing.
        /// </summary>
        bool disposed;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public
            DictionaryValuesAttacher
            (
            IValue
                <
                    ObservableDictionary
                        <TKey, TValue>
                >
                dictMonitor,
            Action<TValue> attachHandler,
            Action<TValue> detachHandler
            )
        {
            // All three arguments are required, so a null handler never has to be guarded at call
            // time.
            if (dictMonitor == null || attachHandler == null || detachHandler == null)
            {
                throw new ArgumentNullException();
            }
            this.attachHandler = attachHandler;
            this.detachHandler = detachHandler;
            // Hands the monitor and both dictionary callbacks to ValueAttachment, which becomes
            // the single object to dispose.
            this.attachment =
                new ValueAttachment
                    <ObservableDictionary<TKey, TValue>>
                    (dictMonitor, OnDictionaryAttached, OnDictionaryDetached);
            }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnDictionaryDetached(ObservableDictionary<TKey, TValue> dict)
        {
            if (this.disposed)
            {
                return;
            }
            // Unsubscribes before detaching the values, so a change raised while detachHandler
            // runs is not also delivered to OnDictionaryChanged.
            dict.Clearing -= this.OnDictionaryClearing;
            dict.DictionaryChanged -= this.OnDictionaryChanged;
            // Each value still in the departing dictionary gets a detach, balancing the attach it
            // received while that dictionary was current.
            foreach (TValue item in dict.Values)
            {
                this.detachHandler(item);
            }
            this.dictionary = null;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnDictionaryChanged(object sender, DictionaryChangedEventArgs<TKey, TValue> da)
        {
            if (this.disposed)
            {
                return;
            }
            // A ChangeKeyValue matches both blocks: the old value is detached first and then the
            // new one is attached, so the two handlers stay paired for each value.
            if (da.Action == DictionaryChangedAction.RemoveKey
                    || da.Action == DictionaryChangedAction.ChangeKeyValue)
            {
                if (da.OldValue != null)
                {
                    this.detachHandler(da.OldValue);
                }
            }
            if (da.Action == DictionaryChangedAction.AddKey
                    || da.Action == DictionaryChangedAction.ChangeKeyValue)
            {
                if (da.NewValue != null)
                {
                    this.attachHandler(da.NewValue);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnDictionaryClearing(object sender, EventArgs e)
        {
            if (this.disposed)
            {
                return;
            }
            foreach (TValue item in this.dictionary.Values)
            {
                this.detachHandler(item);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            this.Dispose(true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        ~DictionaryValuesAttacher()
        {
            this.Dispose(false);
        }
        /// <summary>
        /// The parameter is true on an explicit Dispose and false from the finalizer; only the
        /// explicit path suppresses finalization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool a)
        {
            if (this.disposed)
            {
                return;
            }
            // The disposed flag is set only after the attachment is disposed, so any detach
            // callback made during disposal still passes the disposed checks.
            this.attachment.Dispose();
            this.disposed = true;
            if (a)
            {
                GC.SuppressFinalize(this);
            }
        }
    }
    /// <summary>
    /// Treats one dictionary entry as a value in its own right: HasValue says whether the key is
    /// currently present, and Value holds its entry or null.
    /// </summary>
    public class
        DictionaryEntryValue : IValue, IDisposable
    {
        bool disposed;
        readonly Type valueType;
        readonly IValue dictionaryValue, keyValue;
        ISynchronizeInvoke synchronizingObject;
        /// <summary>
        /// Meaningful only while hasValue is true; every path that clears hasValue also resets this
        /// to null.
        /// </summary>
        object value;
        bool hasValue;
        ObservableDictionary dictionary;
        EventHandler valueChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ISynchronizeInvoke GetSynchronizingObject()
        {
            return this.synchronizingObject;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ObservableDictionary GetDictionary()
        {
            return this.dictionary;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected IValue GetKeyValue()
        {
            return this.keyValue;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Type FindDictionaryType(Type a)
        {
            // Checks the type itself, then each interface it implements, for the generic
            // definition ObservableDictionary<,>; First throws InvalidOperationException when none
            // matches.
            return Enumerable.Repeat(a, 1).Concat(a.GetInterfaces()).First(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(ObservableDictionary<,>));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DictionaryEntryValue(IValue a, IValue b)
        {
            // The first generic argument is the key type, the second the value type, so the key
            // source's type must be assignable to the key type.
            var g = FindDictionaryType(a.ValueType).GetGenericArguments();
            if (!g[0].IsAssignableFrom(b.ValueType))
            {
                throw new ArgumentException();
            }
            this.valueType = g[1];
            this.dictionaryValue = a;
            this.keyValue = b;
            this.keyValue.ValueChanged += this.OnKeyChanged;
            this.dictionaryValue.ValueChanged += this.OnDictionarySourceChanged;
            // Runs UpdateValue before the constructor returns, so Value and HasValue are valid at
            // once; no one can be subscribed yet, so that first change raises nothing.
            this.AttachDictionary();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnKeyChanged(object sender, EventArgs ea)
        {
            if (this.disposed)
            {
                return;
            }
            this.UpdateValue();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnDictionarySourceChanged(object sender, EventArgs ea)
        {
            if (this.disposed)
            {
                return;
            }
            this.AttachDictionary();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void AttachDictionary()
        {
            // Unhooks the previous dictionary so that a replaced dictionary stops feeding changes
            // into this entry.
            if (this.dictionary != null)
            {
                this.dictionary.DictionaryChanged -= this.OnDictionaryChanged;
            }
            // The dictionary source may produce null, and UpdateValue then treats the entry as
            // absent.
            this.dictionary = (ObservableDictionary)this.dictionaryValue.Value;
            if (this.dictionary != null)
            {
                this.dictionary.DictionaryChanged +=
                    this.OnDictionaryChanged;
            }
            this.UpdateValue();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnDictionaryChanged(object sender, DictionaryChangedEventArgs da)
        {
            // A null key matches no entry, so every dictionary change is ignored until a key is
            // set.
            if (this.disposed || this.keyValue.Value == null)
            {
                return;
            }
            // A clear removes every key, including this one, and clear events carry no single key
            // to compare.
            if (da.Action == DictionaryChangedAction.Clear)
            {
                if (this.hasValue)
                {
                    this.hasValue = false;
                    this.value = null;
                    this.OnValueChanged();
                }
                return;
            }
            // Compares with the key's Equals, so the key type's equality rule decides which
            // changes count for this entry.
            if (!this.keyValue.Value.Equals(da.GetKey()))
            {
                return;
            }
            switch (da.Action)
            {
                // Unlike UpdateValue, these paths raise ValueChanged even when the new value
                // equals the old one.
                case DictionaryChangedAction.AddKey:
                case DictionaryChangedAction.ChangeKeyValue:
                    this.hasValue = true;
                    this.value = da.GetValue();
                    break;
                case DictionaryChangedAction.RemoveKey:
                    this.hasValue = false;
                    this.value = null;
                    break;
                default:
                    // Any action not handled above is treated as invalid rather than silently
                    // ignored.
                    throw new InvalidEnumArgumentException();
            }
            this.OnValueChanged();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void UpdateValue()
        {
            if (this.dictionary == null
                    || this.keyValue.Value == null
                    || !this.dictionary.Contains(this.keyValue.Value))
            {
                if (!this.hasValue)
                {
                    return;
                }
                this.hasValue = false;
                this.value = null;
            }
            else
            {
                var a = this.dictionary[this.keyValue.Value];
                if (this.hasValue)
                {
                    // A null-safe equality test: a null entry equals only a null stored value, and
                    // otherwise the entry's Equals decides.
                    if (a == null ? this.value == null : a.Equals(this.value))
                    {
                        return;
                    }
                }
                this.value = a;
                this.hasValue = true;
            }
            this.OnValueChanged();
        }
        public Type ValueType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.valueType;
            }
        }
        public object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.value;
            }
        }
        public bool HasValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.hasValue;
            }
        }
        public event EventHandler ValueChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                {
                    // Adds the handler without a lock: it combines against a snapshot and retries
                    // if another thread replaced the field in the meantime.
                    var comparand = this.valueChanged;
                    EventHandler a;
                    do
                    {
                        a = comparand;
                        var b = (EventHandler)Delegate.Combine(a, value);
                        comparand = Interlocked.CompareExchange(ref this.valueChanged, b, a);
                    }
                    while (comparand != a);
                }
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                {
                    // Same compare-and-swap loop as add, using Delegate.Remove.
                    var comparand = this.valueChanged;
                    EventHandler a;
                    do
                    {
                        a = comparand;
                        var b = (EventHandler)Delegate.Remove(a, value);
                        comparand = Interlocked.CompareExchange(ref this.valueChanged, b, a);
                    }
                    while (comparand != a);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnValueChanged()
        {
            // Copies the delegate to a local so that a concurrent remove cannot null it between
            // the check and the call.
            var a = this.valueChanged;
            if (a == null)
            {
                return;
            }
            if (this.synchronizingObject == null || !this.synchronizingObject.InvokeRequired)
            {
                a(this, EventArgs.Empty);
            }
            else
            {
                // When called off the synchronizing object's thread, the event is queued
                // asynchronously, so handlers may run after Value has changed again.
                this.synchronizingObject.BeginInvoke(new Action(() => a(this, EventArgs.Empty)), new object[0]);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            this.Dispose(true);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        ~DictionaryEntryValue()
        {
            this.Dispose(false);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool a)
        {
            if (this.disposed)
            {
                return;
            }
            this.disposed = true;
            // The instance owns both source values and disposes them along with itself.
            this.dictionaryValue.Dispose();
            this.keyValue.Dispose();
            if (a)
            {
                GC.SuppressFinalize(this);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SynchronizingObject(ISynchronizeInvoke a)
        {
            // The first non-null object set stays; later calls are ignored, while a null argument
            // leaves the slot open.
            if (this.synchronizingObject == null)
            {
                this.synchronizingObject = a;
            }
        }
    }
    public class
        DictionaryEntryValue<TValue> :
        DictionaryEntryValue
        , IValue<TValue>
        , ISettableValue<TValue>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public
            DictionaryEntryValue(IValue a, IValue b)
            : base(a, b)
        {
            // Narrows the base check so that TValue must be exactly the dictionary's value type,
            // not merely compatible with it.
            if (this.ValueType != typeof(TValue))
            {
                throw new ArgumentException();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(TValue value)
        {
            // Writes follow the same thread rule as events: they run directly or are queued
            // asynchronously on the synchronizing object.
            if (this.GetSynchronizingObject() == null || !this.GetSynchronizingObject().InvokeRequired)
            {
                this.SetValueCore(value);
            }
            else
            {
                this.GetSynchronizingObject().BeginInvoke(new Action(() => this.SetValueCore(value)), new object[0]);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void SetValueCore(TValue value)
        {
            // With no key, there is no entry to write, so the write is dropped.
            if (this.GetKeyValue().Value == null)
            {
                return;
            }
            ((System.Collections.IDictionary)this.GetDictionary())[this.GetKeyValue().Value] = value;
        }
        public TValue Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // An absent entry or a null value both read as default(TValue), so a value type
                // cannot tell "missing" from a stored default; use HasValue for that.
                return base.Value == null ? default(TValue) : (TValue)base.Value;
            }
        }
    }
    public static class
        BindingInitializerExtensions
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TBindingOwner AddNone
            <TBindingOwner, TEventOwner>(this BindingInitializer<TBindingOwner, TEventOwner> initializer)
            where TEventOwner : class
        {
            // Passes null to the initializer's Add and returns whatever Add returns.
            return initializer.Add(null);
        }
    }
}
