/*
 * Creates unit-choice objects and copies them. A UnitChoices keeps a per-unit-type dictionary of
 * explicitly chosen units. A lookup takes the chosen unit for the quantity's unit type if there is
 * one, and otherwise the quantity's metric or English unit according to DefaultUnitType. Snapshot
 * copies every entry into a fresh instance, so the copy no longer follows changes made to the
 * original.
 */
using System;
using System.Collections.Generic;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// Makes unit choices that start from a default unit system with no unit picked.
	/// </summary>
	public class KOEPNDCMJKFHFJNMLLALOMGNLJDMPCOCDDPF
	{
		public HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI HHKCPGCGEDONNNKFJLJFJGFFMKENLIFOBLHH(UnitSystem defaultSystem)
		{
			// A new instance has no units specified, so every lookup falls back to the default
			// system.
			return new UnitChoices(defaultSystem);
		}

		/// <summary>A copy of the choices as they stand, unaffected by later changes.</summary>
		public static HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI Snapshot(HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI choices)
		{
			// The copy starts with the same default system and an empty dictionary.
			var copy = new UnitChoices(choices.DefaultUnitType);
			foreach (UnitType unitType in Enum.GetValues(typeof(UnitType)))
			{
				// For an unspecified type GetSpecifiedUnit returns null, and SpecifyUnit with null
				// removes the entry. Unset types therefore stay unset in the copy.
				copy.SpecifyUnit(unitType, choices.GetSpecifiedUnit(unitType));
			}
			return copy;
		}

		private class UnitChoices : HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI
		{
			private readonly Dictionary<UnitType, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC> specified =
				new Dictionary<UnitType, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC>();

			public UnitChoices(UnitSystem defaultSystem)
			{
				DefaultUnitType = defaultSystem;
			}

			public UnitSystem DefaultUnitType { get; set; }

			public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetUnit(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF quantity)
			{
				if (quantity == null) throw new ArgumentNullException("quantity");
				EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit;
				// An explicitly specified unit always wins over the default system.
				if (specified.TryGetValue(quantity.UnitType, out unit)) return unit;
				// Only Metric selects the metric unit; any other system value falls back to the
				// English unit.
				return DefaultUnitType == UnitSystem.Metric ? quantity.MetricUnit : quantity.EnglishUnit;
			}

			public void SpecifyUnit(UnitType unitType, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit)
			{
				// Passing null clears the choice for that type, so lookups go back to the default
				// system.
				if (unit == null)
				{
					specified.Remove(unitType);
					return;
				}
				// The unit must belong to the type it is stored under. The exception message
				// carries the unit's symbol.
				if (unit.UnitType != unitType) throw new ArgumentException(unit.Symbol);
				specified[unitType] = unit;
			}

			public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetSpecifiedUnit(UnitType unitType)
			{
				EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit;
				// Returns null when nothing is specified, which is not the same as the unit
				// GetUnit would resolve.
				return specified.TryGetValue(unitType, out unit) ? unit : null;
			}
		}
	}
}
