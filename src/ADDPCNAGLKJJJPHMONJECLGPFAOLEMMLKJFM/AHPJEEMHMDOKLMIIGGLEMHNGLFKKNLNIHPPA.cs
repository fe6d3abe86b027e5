using System;
using System.Collections.Generic;

namespace ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM
{
	/// <summary>
	/// A dictionary that raises Clearing before a clear and DictionaryChanged after each add, set,
	/// removal and clear.
	/// </summary>
	public interface AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue> : IDictionary<TKey, TValue>
	{
		event EventHandler Clearing;

		event EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> DictionaryChanged;
	}

	/// <summary>
	/// The read side of an observable dictionary: lookups and the same two events.
	/// </summary>
	public interface KEGJGDMGIFHAPLMOPKHHEJALLBDINIAHPMEO<TKey, TValue> : IEnumerable<KeyValuePair<TKey, TValue>>
	{
		event EventHandler Clearing;

		event EventHandler<GPHANABPCKKGEFDHOMEDAPICFLDALHFGEOKB<TKey, TValue>> DictionaryChanged;

		TValue this[TKey key] { get; }

		int Count { get; }

		bool ContainsKey(TKey key);

		bool TryGetValue(TKey key, out TValue value);
	}

	/// <summary>
	/// The change event without the key and value types, for listeners that handle dictionaries of
	/// any type.
	/// </summary>
	public interface OCBOACHEOGDPNEGJLAMILFCEHOGNPJGIIENI
	{
		event EventHandler<HJLDCOBNEGBOHFJKEKAKHFHMCIKDOJBBGAAA> DictionaryChanged;
	}
}
