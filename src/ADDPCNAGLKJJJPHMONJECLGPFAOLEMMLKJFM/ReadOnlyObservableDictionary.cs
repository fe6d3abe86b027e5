/*
 * Declares the event side of ReadOnlyObservableDictionary: a Clearing event and a
 * DictionaryChanged event, each backed by a private delegate field with lock-free add/remove
 * accessors. The two private OnInner... handlers take events raised elsewhere and re-raise them
 * through OnClearing and OnDictionaryChanged, so subscribers see this object as the sender.
 * DictionaryChanged keeps the incoming event data, while Clearing is re-raised with
 * EventArgs.Empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM
{
	public partial class ReadOnlyObservableDictionary<TKey, TValue> : KEGJGDMGIFHAPLMOPKHHEJALLBDINIAHPMEO<TKey, TValue>, AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue>, IDictionary<TKey, TValue>, ICollection<KeyValuePair<TKey, TValue>>, IEnumerable<KeyValuePair<TKey, TValue>>, IEnumerable
	{
		/// <summary>
		/// Null until a handler subscribes; OnClearing skips invocation in that case.
		/// </summary>
		private EventHandler clearing;

		private EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> dictionaryChanged;

		public event EventHandler Clearing
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Compare-and-swap retry loop: if the field changes concurrently, CompareExchange
				// returns the newer delegate and the combine is redone on it.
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnClearing()
		{
			if (clearing != null)
			{
				clearing(this, EventArgs.Empty);
			}
		}

		public event EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> DictionaryChanged
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			add
			{
				// Same retry loop as the Clearing accessors, applied to the DictionaryChanged
				// delegate.
				EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> eventHandler = dictionaryChanged;
				EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> value2 = (EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>>)Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref dictionaryChanged, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			remove
			{
				EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> eventHandler = dictionaryChanged;
				EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> value2 = (EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>>)Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange(ref dictionaryChanged, value2, eventHandler2);
				}
				while ((object)eventHandler != eventHandler2);
			}
		}

		/// <summary>
		/// Virtual, so derived types can intercept every re-raised change before subscribers see
		/// it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnDictionaryChanged(GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue> e)
		{
			if (dictionaryChanged != null)
			{
				dictionaryChanged(this, e);
			}
		}

		/// <summary>
		/// Ignores the incoming sender and arguments and raises Clearing with this instance and
		/// EventArgs.Empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnInnerClearing(object sender, EventArgs e)
		{
			OnClearing();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnInnerDictionaryChanged(object sender, GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue> e)
		{
			// Passes e through unchanged; only the sender is replaced with this instance.
			OnDictionaryChanged(e);
		}
	}
}
