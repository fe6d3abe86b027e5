/*
 * Keeps attach and detach handlers in step with the values of an observable dictionary that can
 * itself be replaced. The source class turns a monitor, a closure expression or an owner
 * expression into a monitor and starts a DictionaryItemsBinding. Handler stores the two actions,
 * and Add subscribes to the monitor and the current dictionary. From then on, values are attached
 * and detached as the dictionary and its entries change, and Dispose detaches all of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM;
using Fennoro.DataBinder;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	/// <summary>
	/// Start of a binding that keeps handlers attached to every value of an observable dictionary,
	/// following the dictionary named by a monitor or expression.
	/// </summary>
	public class FIDJKKHIFDIFGKOBIKOANHEKAPOOJAKDLKOB<TBindingOwner> : IDictionaryBindingSource<TBindingOwner>
	{
		private readonly TBindingOwner bindingOwner;
		private readonly JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO context;

		public FIDJKKHIFDIFGKOBIKOANHEKAPOOJAKDLKOB(TBindingOwner bindingOwner, JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO context)
		{
			if (bindingOwner == null || context == null)
			{
				// One check covers both, so the exception names no parameter.
				throw new ArgumentNullException();
			}
			this.bindingOwner = bindingOwner;
			this.context = context;
		}

		public IDictionaryBindingTarget<TBindingOwner, TKey, TValue> ToDict<TKey, TValue>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue>> dictMonitor) where TValue : class
		{
			return new DictionaryItemsBinding<TBindingOwner, TKey, TValue>(bindingOwner, dictMonitor);
		}

		public IDictionaryBindingTarget<TBindingOwner, TKey, TValue> ToDict<TKey, TValue>(Expression<Func<AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue>>> dictExpr) where TValue : class
		{
			// The closure expression is turned into a monitor by
			// OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL, and the owner expression by the context
			// against the binding owner; both then take the monitor path.
			return ToDict(OHMMIJMFMBGFHLLCHOMOEPCMDPOGFHOEIIIL.ENJPNOFBMJLFMLPHOJHOIOPFHLEJJMGLCPNI(dictExpr));
		}

		public IDictionaryBindingTarget<TBindingOwner, TKey, TValue> ToDict<TKey, TValue>(Expression<Func<TBindingOwner, AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue>>> dictExpr) where TValue : class
		{
			return ToDict(context.GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB(dictExpr, bindingOwner));
		}
	}

	/// <summary>
	/// The dictionary items binding: Handler names the attach and detach actions, Add builds the
	/// binding once. Each non-null value gets attach when it enters the dictionary (or the
	/// dictionary is followed) and detach when it leaves (removed, replaced, cleared, the
	/// dictionary is replaced, or the binding is disposed).
	/// </summary>
	public class DictionaryItemsBinding<TBindingOwner, TKey, TValue> :
		IDictionaryBindingTarget<TBindingOwner, TKey, TValue>, IDictionaryBindingEnd<TBindingOwner, TKey, TValue>, IDisposable
		where TValue : class
	{
		private readonly TBindingOwner bindingOwner;
		private readonly ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue>> dictMonitor;
		private Action<TValue> attachHandler;
		private Action<TValue> detachHandler;
		/// <summary>
		/// The dictionary currently followed, whose events this binding holds. It is null before
		/// Add, after Dispose, or while the monitor holds null.
		/// </summary>
		private AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue> dictionary;
		private bool built;
		private bool disposed;

		public DictionaryItemsBinding(TBindingOwner bindingOwner, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue>> dictMonitor)
		{
			if (dictMonitor == null)
			{
				throw new ArgumentNullException("dictMonitor");
			}
			this.bindingOwner = bindingOwner;
			this.dictMonitor = dictMonitor;
		}

		public IDictionaryBindingEnd<TBindingOwner, TKey, TValue> Handler(Action<TValue> attachHandler, Action<TValue> detachHandler)
		{
			if (attachHandler == null || detachHandler == null)
			{
				throw new ArgumentNullException();
			}
			this.attachHandler = attachHandler;
			this.detachHandler = detachHandler;
			return this;
		}

		public TBindingOwner Add(Action<IDisposable> bindingHandler)
		{
			// Subscribing happens only on the first Add; a later Add hands this binding to its
			// handler again without attaching anything twice. Handler must come first, since
			// attaching the current values calls attachHandler.
			if (!built)
			{
				built = true;
				Follow(dictMonitor.Value);
				dictMonitor.ValueChanged += OnDictionaryReplaced;
			}
			if (bindingHandler != null)
			{
				// The handler receives this binding as an IDisposable, so its owner can later undo
				// every attach through Dispose.
				bindingHandler(this);
			}
			return bindingOwner;
		}

		private void Follow(AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue> newDictionary)
		{
			// Old values are detached and the old dictionary's events removed before the new
			// dictionary is taken. A value present in both therefore gets detach and then attach,
			// in that order.
			if (dictionary != null)
			{
				dictionary.Clearing -= OnClearing;
				dictionary.DictionaryChanged -= OnDictionaryChanged;
				Each(dictionary.Values, detachHandler);
			}
			dictionary = newDictionary;
			if (dictionary != null)
			{
				Each(dictionary.Values, attachHandler);
				dictionary.Clearing += OnClearing;
				dictionary.DictionaryChanged += OnDictionaryChanged;
			}
		}

		private static void Each(IEnumerable<TValue> values, Action<TValue> action)
		{
			// Nulls are skipped and the values are copied to a list first, so a handler that
			// changes the dictionary does not break the loop.
			foreach (TValue value in values.Where(v => v != null).ToList())
			{
				action(value);
			}
		}

		private void OnDictionaryReplaced(object sender, EventArgs e)
		{
			if (!disposed)
			{
				Follow(dictMonitor.Value);
			}
		}

		private void OnClearing(object sender, EventArgs e)
		{
			if (!disposed)
			{
				// All values held when Clearing is raised are detached at that point.
				Each(dictionary.Values, detachHandler);
			}
		}

		private void OnDictionaryChanged(object sender, GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue> e)
		{
			if (disposed)
			{
				return;
			}
			// A replaced entry does both: for key k moving from v1 to v2, v1 is detached and then
			// v2 attached. A null old or new value is skipped.
			if ((e.Action == Fennoro.Collection.DictionaryChangedAction.RemoveKey || e.Action == Fennoro.Collection.DictionaryChangedAction.ChangeKeyValue) && e.OldValue != null)
			{
				detachHandler(e.OldValue);
			}
			if ((e.Action == Fennoro.Collection.DictionaryChangedAction.AddKey || e.Action == Fennoro.Collection.DictionaryChangedAction.ChangeKeyValue) && e.NewValue != null)
			{
				attachHandler(e.NewValue);
			}
		}

		public void Dispose()
		{
			if (disposed)
			{
				return;
			}
			// Follow(null) detaches every current value and drops the dictionary's events. The
			// flag then makes any event still arriving a no-op.
			Follow(null);
			dictMonitor.ValueChanged -= OnDictionaryReplaced;
			disposed = true;
		}
	}

	public static class AFIFEIGEADCCBLIOIDJJEKNKNEBMJEBDBNMB
	{
		/// <summary>
		/// Ends an event binding chain without a handler: Add(null) builds the binding and returns
		/// the binding owner.
		/// </summary>
		public static TBindingOwner IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<TBindingOwner, TEventOwner>(this IEventBindingHandler<TBindingOwner, TEventOwner> initializer) where TEventOwner : class
		{
			return initializer.Add(null);
		}
	}
}
