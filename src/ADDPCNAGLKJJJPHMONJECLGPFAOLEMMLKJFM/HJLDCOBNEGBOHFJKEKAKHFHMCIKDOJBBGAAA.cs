using System;
using Fennoro.Collection;

namespace ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM
{
	/// <summary>
	/// Untyped dictionary change: the kind of change, and the key and new value as objects.
	/// </summary>
	public abstract class HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA : EventArgs
	{
		protected HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA(DictionaryChangedAction action)
		{
			Action = action;
		}

		public DictionaryChangedAction Action { get; private set; }

		public abstract object GetKey();

		public abstract object GetValue();
	}

	/// <summary>
	/// Typed dictionary change raised by the observable dictionaries. A Clear carries no key or
	/// values.
	/// </summary>
	public class GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue> : DictionaryChangedEventArgs<TKey, TValue>
	{
		public GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB(DictionaryChangedAction action)
			: base(action, default(TKey), default(TValue), default(TValue))
		{
		}

		public GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB(DictionaryChangedAction action, TKey key, TValue oldValue, TValue newValue)
			: base(action, key, oldValue, newValue)
		{
		}
	}
}
