/*
 * Holds a value of type T and raises ValueChanged only when a set actually changes it, judged by
 * EqualityComparer<T>.Default. The event goes out through
 * OHEAGGEJCNDAIHIJGNALPKJKMOBMMMJLNLAP<T>.Raise with whatever synchronizing object was last passed
 * to SynchronizingObject. HasValue is always true, and SetValue goes through the same check as the
 * Value setter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE
{
	/// <summary>
	/// A binding variable holding its own value. Setting a value equal to the current one raises
	/// nothing.
	/// </summary>
	public class OMCNBPDOLKEKJOFINKBNOLMINPNLEADNMFCC<T> : COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<T>
	{
		private T value;
		private ISynchronizeInvoke synchronizingObject;

		public event EventHandler ValueChanged;

		public T Value
		{
			get { return value; }
			set
			{
				if (EqualityComparer<T>.Default.Equals(this.value, value))
				{
					return;
				}
				this.value = value;
				OnValueChanged();
			}
		}

		public bool HasValue
		{
			get { return true; }
		}

		public Type ValueType
		{
			get { return typeof(T); }
		}

		object INPHNIMJMAMAMEIALJKFAPLHFDEAHNAMPGON.Value
		{
			get { return value; }
		}

		public void SetValue(T value)
		{
			Value = value;
		}

		/// <summary>
		/// The object is only stored here; it takes effect at the next raise.
		/// </summary>
		public void SynchronizingObject(ISynchronizeInvoke synchronizingObject)
		{
			this.synchronizingObject = synchronizingObject;
		}

		protected virtual void OnValueChanged()
		{
			OHEAGGEJCNDAIHIJGNALPKJKMOBMMMJLNLAP<T>.Raise(ValueChanged, this, synchronizingObject);
		}
	}
}
