/*
 * Derives, for every log type in the log-type table, which value types can be used as presets.
 * Construction wraps each log-type entry in a ValidOverlayGroups and keys it by log type. Each
 * wrapper computes its preset list on first read and keeps it until ClearCachedPresets. All other
 * wrapper members pass straight through to the wrapped entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRARENEX;
using Fennoro.Log.Data;

namespace Fennoro.Apps.Precision.BL
{
	/// <summary>
	/// Builds the preset groups of every log type from the log-type table: a value type is a
	/// preset of a log type when one of its column layouts holds every column the value type needs.
	/// </summary>
	public class GeneralSettings : IGeneralSettings
	{
		private readonly IDictionary<LogType, IGeneralValidOverlayGroups> groups;

		public GeneralSettings(FILGAAEMJOOFMLMFKDOMLDEMLEBHFCIABOGL logTypes, DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE valueTypes)
		{
			if (logTypes == null || valueTypes == null)
			{
				throw new ArgumentNullException();
			}
			// ToDictionary throws if the table yields the same log type twice, so each log type
			// must appear once.
			groups = logTypes.HEOAEAFNLCMMLBKFIMMBFGAHIFKBJKICJIHC().ToDictionary(
				p => p.Key, p => (IGeneralValidOverlayGroups)new ValidOverlayGroups(p.Value, valueTypes));
		}

		public IDictionary<LogType, IGeneralValidOverlayGroups> PresetsDefaultGroups
		{
			// The dictionary itself is returned, so a change made through it by a caller affects
			// every later reader.
			get { return groups; }
		}

		private class ValidOverlayGroups : IGeneralValidOverlayGroups, IOverlayPresets
		{
			private readonly IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP general;
			private readonly DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE valueTypes;
			private IList<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> cached;

			public ValidOverlayGroups(IHCAOJBIEDDAAJCIJOOJFBHNGPNMPLMNKLOP general, DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE valueTypes)
			{
				this.general = general;
				this.valueTypes = valueTypes;
			}

			/// <summary>
			/// Presets returns the wrapper itself, so both interfaces share one cache.
			/// </summary>
			public IOverlayPresets Presets { get { return this; } }

			public IList<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> ValueTypes
			{
				get
				{
					if (cached == null)
					{
						// Each layout is turned into a column map once and held in a list, so the
						// test below does not rebuild the maps for every value type.
						var layouts = general.NKLBANAHHCHEDACCBNMBKLBJMNPAKOOELJAL().Select(s => s.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA()).ToList();
						// Example: with layouts {A, B} and {A, C}, a value type that needs A and C
						// matches the second layout, and one that needs B and C matches neither. A
						// value type with no required columns matches whenever at least one layout
						// exists.
						cached = valueTypes.ValueTypes
							.Where(vt => layouts.Any(cols => vt.RequiredColumns.All(cols.ContainsKey)))
							.ToList().AsReadOnly();
					}
					return cached;
				}
			}

			/// <summary>
			/// The next ValueTypes read rebuilds the list and picks up any changes to layouts or
			/// value types made since the last build.
			/// </summary>
			public void ClearCachedPresets() { cached = null; }

			/// <summary>
			/// These members only forward to the wrapped entry and hold no state of their own.
			/// </summary>
			public LogType LogType { get { return general.LogType; } }
			public string Name { get { return general.Name; } }
			public ColumnType NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC() { return general.NHJDBCOPKAEPNPFDFBIKLHKPIDJNKCJNEHHC(); }
			public UnitSystem ILFJJIHEPPGMOEPINGHFNECPDMAGDCCIKILN() { return general.ILFJJIHEPPGMOEPINGHFNECPDMAGDCCIKILN(); }
			public IList<ColumnType> MNFBLDCBGLPNFPMKPOLFPPENGBBOPCGGNKIJ() { return general.MNFBLDCBGLPNFPMKPOLFPPENGBBOPCGGNKIJ(); }
			public IList<ColumnType> GJBHHAOINJFAGJDJOGAGDENGDHDDKEFMFGKF() { return general.GJBHHAOINJFAGJDJOGAGDENGDHDDKEFMFGKF(); }
			public IList<ColumnDisplayType> KMPENIOEHHJIENEGHOMFCKODILMJBBJHKJLH() { return general.KMPENIOEHHJIENEGHOMFCKODILMJBBJHKJLH(); }
			public int DKEDHFBDBGKDMCGCMDDOHJEHOBGEPMMLLMGI() { return general.DKEDHFBDBGKDMCGCMDDOHJEHOBGEPMMLLMGI(); }
			public IList<GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI> NKLBANAHHCHEDACCBNMBKLBJMNPAKOOELJAL() { return general.NKLBANAHHCHEDACCBNMBKLBJMNPAKOOELJAL(); }
			public GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP() { return general.EPFIJKPNEEHLHAEAKBEJPICJLFCJOPKMMLCP(); }
		}
	}
}
