/*
 * Converts values of one value type between its native unit and CurrentUnit. The native unit is
 * the value type's default unit in NativeUnitSystem, which is English unless set. Both conversions
 * hand the pair of units to the conversion object, in opposite order. Assigning a different
 * CurrentUnit raises CurrentUnitChanged.
 */
using System;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// Converts a value type's native values (its unit in NativeUnitSystem, English unless set)
	/// to the current unit and back. The current unit starts as the native unit.
	/// </summary>
	public class KLGFGLPGBLCGKKGDPKFIKNNKAGGJOHHBIMAD : HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ
	{
		private readonly OEAEJDAPFEHFIHACLJFEFPBHADFKCNHHFFHN conversion;
		private EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC currentUnit;
		/// <summary>
		/// Used only through NativeUnit, which reads it on every conversion.
		/// </summary>
		private UnitSystem nativeUnitSystem = UnitSystem.English;

		public KLGFGLPGBLCGKKGDPKFIKNNKAGGJOHHBIMAD(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, OEAEJDAPFEHFIHACLJFEFPBHADFKCNHHFFHN conversion)
		{
			if (valueType == null || conversion == null) throw new ArgumentNullException();
			ValueType = valueType;
			this.conversion = conversion;
			// The converter starts in the native unit, so until CurrentUnit is assigned,
			// conversions go from a unit to itself.
			currentUnit = NativeUnit;
		}

		public KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD ValueType { get; private set; }

		public event EventHandler CurrentUnitChanged;

		public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC CurrentUnit
		{
			get { return currentUnit; }
			set
			{
				if (value == null) throw new ArgumentNullException("value");
				// Compares by reference. Assigning the unit already held raises no event, so
				// repeated assignments stay silent.
				if (value == currentUnit) return;
				currentUnit = value;
				// The handler is copied to a local so that an unsubscribe between the check and
				// the call cannot leave it null.
				var handler = CurrentUnitChanged;
				if (handler != null) handler(this, EventArgs.Empty);
			}
		}

		public UnitSystem NativeUnitSystem
		{
			get { return nativeUnitSystem; }
			// Changing the native system neither touches currentUnit nor raises an event. Later
			// conversions still pick up the new native unit, because NativeUnit is looked up each
			// time.
			set { nativeUnitSystem = value; }
		}

		private EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC NativeUnit
		{
			// Recomputed on each access rather than cached at construction.
			get { return ValueType.GetDefaultUnit(nativeUnitSystem); }
		}

		public double ConvertFromNative(double value)
		{
			return conversion.Convert(value, NativeUnit, currentUnit);
		}

		public double ConvertToNative(double value)
		{
			return conversion.Convert(value, currentUnit, NativeUnit);
		}
	}
}
