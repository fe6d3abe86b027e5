/*
 * Defines every unit as a static field, each created through U, which records it in a shared list.
 * Static initializers run in text order, so the unit fields fill the list before the two lookup
 * tables declared after them are built from it. One table maps symbols to units and the other maps
 * each kind to its units in declaration order. ToDictionary throws on a repeated symbol, so no two
 * units may share one, and a kind with no unit gets an empty list. Find reads the kind table.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// The units the program knows. Each kind has a base unit of size 1 (metre, kPa, mS/m, mV,
	/// degree, ratio, second, m/s, °C, mL/min, ohm, mA, percent); the others give their size in it.
	/// </summary>
	public static class BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE
	{
		/// <summary>
		/// The scale is the unit's size in the base unit of its kind: 10 ft × 0.3048 = 3.048 m.
		/// </summary>
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Feet = U("ft", UnitType.Distance, 0.3048);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Meters = U("m", UnitType.Distance, 1);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Inches = U("in", UnitType.Distance, 0.0254);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Centimeters = U("cm", UnitType.Distance, 0.01);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Psi = U("psi", UnitType.Pressure, 6.894757);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC KiloPascals = U("kPa", UnitType.Pressure, 1);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Bar = U("bar", UnitType.Pressure, 100);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MegaPascals = U("MPa", UnitType.Pressure, 1000);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC TonsPerSquareFoot = U("tsf", UnitType.Pressure, 95.76052);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MilliSiemensPerMeter = U("mS/m", UnitType.Conductivity, 1);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MicroSiemensPerCentimeter = U("µS/cm", UnitType.Conductivity, 0.1);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MicroVolts = U("µV", UnitType.Voltage, 0.001);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MilliVolts = U("mV", UnitType.Voltage, 1);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Volts = U("V", UnitType.Voltage, 1000);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Degrees = U("°", UnitType.Angle, 1);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Ratio = U("", UnitType.Ratio, 1);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Seconds = U("s", UnitType.Time, 1);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Minutes = U("min", UnitType.Time, 60);
		/// <summary>
		/// The speed base is metres per second, so a per-day unit divides by the 86400 seconds in a
		/// day: 1 ft/day is 0.3048 / 86400 m/s.
		/// </summary>
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC FeetPerDay = U("ft/day", UnitType.Speed, 0.3048 / 86400);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MetersPerDay = U("m/day", UnitType.Speed, 1.0 / 86400);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MetersPerMinute = U("m/min", UnitType.Speed, 1.0 / 60);
		/// <summary>
		/// 0.00508 is 0.3048 / 60, one foot per minute in metres per second.
		/// </summary>
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC FeetPerMinute = U("ft/min", UnitType.Speed, 0.00508);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC CentimetersPerSecond = U("cm/s", UnitType.Speed, 0.01);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC FeetPerSecond = U("ft/s", UnitType.Speed, 0.3048);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MetersPerSecond = U("m/s", UnitType.Speed, 1);
		/// <summary>
		/// The only unit with an offset. Under value × scale + offset, the pair 5/9 and -160/9
		/// sends 32 to 0 and 212 to 100, the Fahrenheit to Celsius relation.
		/// </summary>
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Fahrenheit = U("°F", UnitType.Temperature, 5.0 / 9.0, -160.0 / 9.0);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Celsius = U("°C", UnitType.Temperature, 1);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MillilitersPerMinute = U("mL/min", UnitType.Flow, 1);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC LitersPerMinute = U("L/min", UnitType.Flow, 1000);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GallonsPerMinute = U("gal/min", UnitType.Flow, 3785.411784);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Ohms = U("Ω", UnitType.Resistance, 1);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MilliAmps = U("mA", UnitType.Amps, 1);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Amps = U("A", UnitType.Amps, 1000);
		public static readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Percent = U("%", UnitType.Percentage, 1);

		/// <summary>
		/// Must have no initializer. Initializers run in text order, so one here would run after
		/// the unit fields above and replace the list they filled, leaving both tables empty.
		/// </summary>
		private static List<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC> all;

		/// <summary>The units by symbol.</summary>
		public static readonly IDictionary<string, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC> DNEPEPOMGLDAIFLOILDFEJGCCCILDPGECEDP =
			new ReadOnlyDictionary<string, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC>(all.ToDictionary(u => u.Symbol));

		/// <summary>The units of each kind (every kind is present, possibly with one unit).</summary>
		public static readonly IDictionary<UnitType, IList<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC>> PEFBELNAIGGBIEKDMNJOOGIEJLCICAFLMPJD =
			new ReadOnlyDictionary<UnitType, IList<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC>>(
				System.Enum.GetValues(typeof(UnitType)).Cast<UnitType>().ToDictionary(
					t => t, t => (IList<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC>)all.Where(u => u.UnitType == t).ToList().AsReadOnly()));

		/// <summary>The unit of the kind with the symbol, or null.</summary>
		public static EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC Find(UnitType unitType, string symbol)
		{
			// The kind table has an entry for every declared UnitType, so the indexer finds any
			// defined kind. FirstOrDefault gives null when no unit of that kind has the symbol,
			// and == compares the symbols ordinally and case-sensitively.
			return PEFBELNAIGGBIEKDMNJOOGIEJLCICAFLMPJD[unitType].FirstOrDefault(u => u.Symbol == symbol);
		}

		private static EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC U(string symbol, UnitType unitType, double scale, double offset = 0)
		{
			// The list is created on first use because this runs from the first unit field's
			// initializer, while the field is still null.
			var unit = new EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC(symbol, unitType, scale, offset);
			(all ?? (all = new List<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC>())).Add(unit);
			// Returns the same instance that was listed, so the fields and both tables share one
			// object per unit.
			return unit;
		}
	}
}
