/*
 * Describes one default graph panel as a serializable value type with public fields: a primary and
 * an alternate series key, a Proportion, a logarithmic flag and a display type. The constructors
 * that take value types reduce them to their keys and forward to the key-based constructor.
 * Equality and hashing use only some of the fields and are kept consistent with each other.
 */
namespace Fennoro.Log.Graph
{
	using System;
	using System.Runtime.CompilerServices;
	
	[Serializable()]
	public struct DefaultGraphInfo : IEquatable<DefaultGraphInfo>
	{
		public string PriSeriesTypeKey;
		public string AltSeriesTypeKey;
		public float Proportion;
		public bool Logarithmic;
		public Fennoro.Log.Data.ColumnDisplayType GraphType;

		/// <summary>
		/// Stores every argument unchanged. The overloads below reach this constructor with the
		/// value types' keys.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
	    public DefaultGraphInfo(string priKey, string altKey, float prop, bool log, Fennoro.Log.Data.ColumnDisplayType type)
		{
			PriSeriesTypeKey = priKey;
			AltSeriesTypeKey = altKey;
			Proportion = prop;
			Logarithmic = log;
			GraphType = type;
		}

		/// <summary>A panel of the given value types, stored by their keys (null for none).</summary>
		public DefaultGraphInfo(DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD priType, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD altType, float prop, bool log, Fennoro.Log.Data.ColumnDisplayType type)
			: this(priType?.ValueTypeKey, altType?.ValueTypeKey, prop, log, type)
		{
		}

		/// <summary>A panel of one value type (no alternate), as the overlay stores its subplots.</summary>
		public DefaultGraphInfo(DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD priType, float prop, bool log, Fennoro.Log.Data.ColumnDisplayType type)
			: this(priType, null, prop, log, type)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool nanEqual(float a, float b)
		{
	        // Treats two NaN proportions as equal, which the float == operator never does, so a
	        // NaN Proportion still compares equal to itself. A NaN and any number are unequal.
	        if (Single.IsNaN(a))
	        {
	            return Single.IsNaN(b);
	        }

	        if (Single.IsNaN(b))
	        {
	            return false;
	        }

			return a == b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
	    public static bool operator ==(DefaultGraphInfo a, DefaultGraphInfo b)
		{
			// Only the two keys (ordinal string equality) and Proportion decide equality.
			// Logarithmic and GraphType are ignored, so two panels that differ only in scale or
			// display type compare equal.
			return a.PriSeriesTypeKey == b.PriSeriesTypeKey &&
				a.AltSeriesTypeKey == b.AltSeriesTypeKey &&
				nanEqual(a.Proportion, b.Proportion);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
        public static bool operator !=(DefaultGraphInfo a, DefaultGraphInfo b)
		{
			return !(a == b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Equals(DefaultGraphInfo other)
		{
			return this == other;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool Equals(Object obj)
		{
			// Null or any other type returns false before the unboxing cast.
			if (!(obj is DefaultGraphInfo))
				return false;
			return this == (DefaultGraphInfo)obj;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetHashCode()
		{
			// Hashes only the keys, which equal values always share, so the hash stays consistent
			// with ==. Because of XOR, keys ("a", "b") and ("b", "a") hash alike, and two null
			// keys give 0.
			int hash = 0;
			if (PriSeriesTypeKey != null)
				hash ^= PriSeriesTypeKey.GetHashCode();
			if (AltSeriesTypeKey != null)
				hash ^= AltSeriesTypeKey.GetHashCode();
			return hash;
		}
	}
}
