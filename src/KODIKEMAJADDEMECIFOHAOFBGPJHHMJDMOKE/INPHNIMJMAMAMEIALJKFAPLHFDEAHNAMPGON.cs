using System;
using System.ComponentModel;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	/// <summary>
	/// An observed value without its type: the value as an object, its declared type, and a change
	/// event, raised through the synchronizing object when one is given.
	/// </summary>
	public interface INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON
	{
		object Value { get; }

		Type ValueType { get; }

		event EventHandler ValueChanged;

		void SynchronizingObject(ISynchronizeInvoke synchronizingObject);
	}

	/// <summary>
	/// An observed value of type T. HasValue is false while the value cannot be read (a link of the
	/// watched chain is null).
	/// </summary>
	public interface ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<T> : INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON
	{
		new T Value { get; }

		bool HasValue { get; }
	}

	/// <summary>
	/// An observed value that can also be written.
	/// </summary>
	public interface KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<T> : ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<T>
	{
		void SetValue(T value);
	}

	/// <summary>
	/// A binding variable: a value that is read and set through Value and reports each change.
	/// </summary>
	public interface COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<T> : KFAHAPEPAIONDEICLMNKGBPEKLDDBMCJNBCC<T>
	{
		new T Value { get; set; }
	}

	/// <summary>
	/// Turns an expression that reads from a parameter into one that reads from a given object.
	/// </summary>
	public interface JKCHOFKFNDOJKOKJPKBGNKHICOFJKDMODPMO
	{
		System.Linq.Expressions.Expression<Func<TRet>> GHKMINLFENBHLAFOIAHGFMELJGPNKBMLPDBB<TParam, TRet>(System.Linq.Expressions.Expression<Func<TParam, TRet>> expr, TParam value);
	}
}
