/*
 * Holds the program's display-unit choices on top of a choices object and a settings store. The
 * constructor overlays the saved default system and the saved custom units onto the choices. Every
 * change, to the default system or to one unit type, runs through Change. Change snapshots the
 * choices, applies the edit, writes the full state back to settings, resets each registered
 * converter to its newly resolved unit, and raises UnitChanged with the snapshot of the old
 * choices. Changing the default system also raises DefaultUnitTypeChanged afterwards. Converters
 * must be registered with DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP to follow changes, and they stop
 * following once removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// The display-unit preferences of the program. They start from the saved settings, are saved
	/// on every change, keep registered converters on the chosen units and announce each change.
	/// </summary>
	public class PCNPINMKLLBKGGJELPEFICELLPKMNPBHJGHJ : EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH, HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI
	{
		private readonly HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI choices;
		private readonly IUnitSettingsCore settings;
		private readonly List<HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converters = new List<HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ>();

		public PCNPINMKLLBKGGJELPEFICELLPKMNPBHJGHJ(HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI choices, IUnitSettingsCore settings)
		{
			if (choices == null || settings == null) throw new ArgumentNullException();
			this.choices = choices;
			this.settings = settings;
			// Without a stored value, the choices keep the default system they were created with.
			if (settings.DefaultUnitType.HasValue)
			{
				choices.DefaultUnitType = settings.DefaultUnitType.Value;
			}
			if (settings.CustomUnits != null)
			{
				// Keys are unit-type names and values are unit symbols, the same format Save
				// writes.
				foreach (var pair in settings.CustomUnits)
				{
					UnitType unitType;
					EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit;
					// Entries naming a kind or a unit the program no longer has are skipped.
					if (Enum.TryParse(pair.Key, out unitType) && (unit = BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.Find(unitType, pair.Value)) != null)
					{
						choices.SpecifyUnit(unitType, unit);
					}
				}
			}
		}

		public event EventHandler<ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC> UnitChanged;

		public event EventHandler<BALIKHFOFNOGGALGJABICOAJCPMNFNFGGFAH> DefaultUnitTypeChanged;

		public UnitSystem DefaultUnitType
		{
			get { return choices.DefaultUnitType; }
			set
			{
				var old = choices.DefaultUnitType;
				// Setting the current system again saves nothing and raises no event.
				if (old == value) return;
				Change(() => choices.DefaultUnitType = value);
				// Raised after Change returns, so UnitChanged subscribers have already run and
				// registered converters already hold the new units.
				var handler = DefaultUnitTypeChanged;
				if (handler != null) handler(this, new BALIKHFOFNOGGALGJABICOAJCPMNFNFGGFAH(old, value));
			}
		}

		public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetUnit(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
		{
			return choices.GetUnit(valueType);
		}

		public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetUnit(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF quantity)
		{
			return choices.GetUnit(quantity);
		}

		public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetSpecifiedUnit(UnitType unitType)
		{
			return choices.GetSpecifiedUnit(unitType);
		}

		public void SpecifyUnit(UnitType unitType, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit)
		{
			// Compares by reference. Assigning the unit already chosen, or null when none is
			// chosen, is a no-op with no save.
			if (choices.GetSpecifiedUnit(unitType) == unit) return;
			// The choices check the unit's type inside Change, after the snapshot but before Save.
			// A mismatched unit therefore throws with nothing saved and no event raised.
			Change(() => choices.SpecifyUnit(unitType, unit));
		}

		public float DEKHGKLFPOJDFFGLHFPDONOKKGCFGKLGCHPE(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
		{
			FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG unitParams;
			var unitParamsByUnit = valueType.UnitParams;
			// The unit parameters are looked up under the unit currently resolved for the value
			// type.
			if (unitParamsByUnit != null && unitParamsByUnit.TryGetValue(GetUnit(valueType), out unitParams))
			{
				return unitParams.MinimumSpan;
			}
			// Returns 0 when the value type has no unit parameters or none for its current unit.
			return 0f;
		}

		public void DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter)
		{
			if (converter == null) throw new ArgumentNullException("converter");
			// The unit is set even for a converter that is already registered. The Contains check
			// keeps the list free of duplicates.
			converter.CurrentUnit = GetUnit(converter.ValueType);
			if (!converters.Contains(converter)) converters.Add(converter);
		}

		public void PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK(HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter)
		{
			// Removing a converter that was never registered does nothing.
			converters.Remove(converter);
		}

		private void Change(Action change)
		{
			// Taken before the edit, so the event can carry the choices as they were.
			var before = KOEPNDCMJKFHFJNMLLALOMGNLJDMPCOCDDPF.Snapshot(choices);
			change();
			Save();
			// The loop walks a copy of the list, so a converter's CurrentUnitChanged handler may
			// register or remove converters without breaking it.
			foreach (var converter in converters.ToList())
			{
				converter.CurrentUnit = GetUnit(converter.ValueType);
			}
			var handler = UnitChanged;
			if (handler != null) handler(this, new ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC(this, before));
		}

		private void Save()
		{
			// The whole state is written, not just the change. The custom map is rebuilt from
			// scratch, so a cleared choice disappears from settings.
			settings.DefaultUnitType = choices.DefaultUnitType;
			var custom = new Dictionary<string, string>();
			foreach (UnitType unitType in Enum.GetValues(typeof(UnitType)))
			{
				var unit = choices.GetSpecifiedUnit(unitType);
				// Only specified units are stored, keyed by the enum name with the unit's symbol
				// as value. The constructor reads this format back.
				if (unit != null) custom[unitType.ToString()] = unit.Symbol;
			}
			settings.CustomUnits = custom;
			settings.Save();
		}
	}
}
