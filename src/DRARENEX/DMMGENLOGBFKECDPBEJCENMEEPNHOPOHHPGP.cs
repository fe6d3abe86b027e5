/*
 * Builds, once per instance, a read-only table giving a value-type object for every ColumnType.
 * The shear-wave type is chosen when a column's root is ShearWave, and the plain column type
 * otherwise. GetRoot finds a column's root by stripping known suffixes, and GetUnits applied to
 * that root gives the unit kind and the English and metric units, so a derived column always has
 * its root's kind. The plain type reads its value straight from the row, and the titled type wraps
 * any value type, changing only its name and keys.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Fennoro.Log.Data;
using U = DRARENEX.BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE;

namespace DRARENEX
{
	/// <summary>
	/// The value type of every data column. A column named like another plus Min, Max, Avg,
	/// Baseline or Conv is related to that root column: it has the root's units, and a Conv
	/// column holds its values already in metric units. DupEC is an alias of EC.
	/// </summary>
	public class DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP : DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB
	{
		/// <summary>
		/// No suffix ends another, so their order never changes which one matches.
		/// </summary>
		private static readonly string[] Suffixes = { "Conv", "Min", "Max", "Avg", "Baseline" };

		/// <summary>
		/// Filled in the constructor with one entry per declared ColumnType and never changed
		/// afterwards.
		/// </summary>
		private readonly IDictionary<ColumnType, FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ> columns;

		public DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP(Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converterFactory)
		{
			// GetRoot runs for every column type here only to pick the class; the relation it
			// returns is discarded.
			columns = new ReadOnlyDictionary<ColumnType, FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ>(
				Enum.GetValues(typeof(ColumnType)).Cast<ColumnType>().ToDictionary(
					ct => ct, ct => GetRoot(ct, out _) == ColumnType.ShearWave
						? new Fennoro.Log.Model.Seismic.ShearWaveValueType(converterFactory, ct)
						: (FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ)new LHBNBBNHHBDFENMIDHEOLCJBFNDADGBOEFNP(converterFactory, ct)));
		}

		/// <summary>
		/// Returns the same read-only table on every call.
		/// </summary>
		public IDictionary<ColumnType, FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ> CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()
		{
			return columns;
		}

		/// <summary>The root of a column and how the column relates to it.</summary>
		public static ColumnType GetRoot(ColumnType column, out ColumnTypeRel relation)
		{
			// A root column keeps None. DupEC is handled before the suffix loop and never enters
			// it.
			relation = ColumnTypeRel.None;
			if (column == ColumnType.DupEC)
			{
				relation = ColumnTypeRel.Alias;
				return ColumnType.EC;
			}
			string name = column.ToString();
			ColumnType root = column;
			// Repeats until no suffix can be stripped, removing one per pass. HptMinConv becomes
			// HptMin with relation ConvUnits, then Hpt, which ends in no suffix, so Hpt is
			// returned.
			bool found = true;
			while (found)
			{
				found = false;
				foreach (var suffix in Suffixes)
				{
					ColumnType parent;
					// A suffix is stripped only when something is left before it and that prefix
					// parses as a ColumnType. Otherwise the name is kept, so a column XAvg whose X
					// is not a ColumnType stays its own root.
					if (name.Length > suffix.Length && name.EndsWith(suffix, StringComparison.Ordinal)
						&& Enum.TryParse(name.Substring(0, name.Length - suffix.Length), out parent))
					{
						// The outermost suffix tells the relation: HptMinConv is a unit copy of HptMin.
						if (relation == ColumnTypeRel.None)
						{
							// Avg matches none of the tests, so it maps to Alias.
							relation = suffix == "Conv" ? ColumnTypeRel.ConvUnits : suffix == "Min" ? ColumnTypeRel.Min : suffix == "Max" ? ColumnTypeRel.Max : suffix == "Baseline" ? ColumnTypeRel.Baseline : ColumnTypeRel.Alias;
						}
						// Continues from the parent's name so the next pass can strip the next
						// suffix.
						name = parent.ToString();
						root = parent;
						found = true;
						// The break restarts the suffix scan on the shorter name.
						break;
					}
				}
			}
			return root;
		}

		/// <summary>The kind of unit and the English and metric units of a root column.</summary>
		private static void GetUnits(ColumnType root, out UnitType unitType, out EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC english, out EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC metric)
		{
			// Called with a root, so Min, Max, Avg, Baseline and Conv columns take their root's
			// units; a Max column of TipPress gets tsf and MPa like TipPress itself. Every branch
			// sets all three outputs before it returns.
			switch (root)
			{
				case ColumnType.Depth: case ColumnType.HptDepth: case ColumnType.DistanceForward: case ColumnType.TVD: case ColumnType.Float:
					unitType = UnitType.Distance; english = U.Feet; metric = U.Meters; return;
				case ColumnType.Rop: case ColumnType.RopHpt: case ColumnType.RopCpt: case ColumnType.Speed:
					unitType = UnitType.Speed; english = U.FeetPerMinute; metric = U.MetersPerMinute; return;
				case ColumnType.ShearWave:
					unitType = UnitType.Speed; english = U.FeetPerSecond; metric = U.MetersPerSecond; return;
				case ColumnType.K:
					unitType = UnitType.Speed; english = U.FeetPerDay; metric = U.MetersPerDay; return;
				case ColumnType.TipPress: case ColumnType.Friction:
					unitType = UnitType.Pressure; english = U.TonsPerSquareFoot; metric = U.MegaPascals; return;
				case ColumnType.Hpt: case ColumnType.Line: case ColumnType.LineMip: case ColumnType.PorePress:
				case ColumnType.BotLine: case ColumnType.PermLine: case ColumnType.TopLine: case ColumnType.DiffPress:
				case ColumnType.TopTrans: case ColumnType.BotTrans: case ColumnType.MIPPressureAvg: case ColumnType.DissipationPressureAvg: case ColumnType.HptLastPoint: case ColumnType.Pressure:
					unitType = UnitType.Pressure; english = U.Psi; metric = U.KiloPascals; return;
				// English and metric are the same unit here, so switching unit systems leaves
				// these values unchanged.
				case ColumnType.Flow: case ColumnType.BotFlow: case ColumnType.PermFlow: case ColumnType.TopFlow: case ColumnType.MipFlow: case ColumnType.EffectiveFlow:
					unitType = UnitType.Flow; english = U.MillilitersPerMinute; metric = U.MillilitersPerMinute; return;
				case ColumnType.EC: case ColumnType.Conductivity:
					unitType = UnitType.Conductivity; english = U.MilliSiemensPerMeter; metric = U.MilliSiemensPerMeter; return;
				case ColumnType.Temp: case ColumnType.TempMoist:
					unitType = UnitType.Temperature; english = U.Fahrenheit; metric = U.Celsius; return;
				case ColumnType.Det1: case ColumnType.Det2: case ColumnType.Det3: case ColumnType.Det4:
					unitType = UnitType.Voltage; english = U.MicroVolts; metric = U.MicroVolts; return;
				case ColumnType.LFFD: case ColumnType.HFFD: case ColumnType.RFFD:
					unitType = UnitType.Voltage; english = U.MilliVolts; metric = U.MilliVolts; return;
				case ColumnType.RawVolts:
					unitType = UnitType.Voltage; english = U.Volts; metric = U.Volts; return;
				case ColumnType.RawAmps:
					unitType = UnitType.Amps; english = U.MilliAmps; metric = U.MilliAmps; return;
				case ColumnType.ContResist: case ColumnType.IsoResist:
					unitType = UnitType.Resistance; english = U.Ohms; metric = U.Ohms; return;
				case ColumnType.Tilt:
					unitType = UnitType.Angle; english = U.Degrees; metric = U.Degrees; return;
				case ColumnType.Time:
					unitType = UnitType.Time; english = U.Seconds; metric = U.Seconds; return;
				case ColumnType.MoistPer: case ColumnType.SandPer: case ColumnType.ClayPer: case ColumnType.SiltPer:
				case ColumnType.Fluorescence: case ColumnType.Fluorescence2:
					unitType = UnitType.Percentage; english = U.Percent; metric = U.Percent; return;
				// Any root not listed above is treated as a unitless ratio.
				default:
					unitType = UnitType.Ratio; english = U.Ratio; metric = U.Ratio; return;
			}
		}

		/// <summary>
		/// The value type of one column: the row's value in that column.
		/// </summary>
		public class LHBNBBNHHBDFENMIDHEOLCJBFNDADGBOEFNP : NJGKAPEIGJPMCKLNNBFPNHJEFCOBGFHPJPEF, FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ
		{
			private readonly ColumnType column;
			private readonly ColumnType root;
			private readonly ColumnTypeRel parentRel;
			private readonly UnitType unitType;
			private readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC englishUnit;
			private readonly EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC metricUnit;
			private readonly IList<ColumnType> requiredColumns;

			public LHBNBBNHHBDFENMIDHEOLCJBFNDADGBOEFNP(Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converterFactory, ColumnType column)
				: base(converterFactory)
			{
				this.column = column;
				// The root and relation are found once and kept, and the units are then taken from
				// the root.
				root = GetRoot(column, out parentRel);
				GetUnits(root, out unitType, out englishUnit, out metricUnit);
				// A unit copy already holds metric values, so its native unit is metric in both systems.
				if (column.ToString().EndsWith("Conv", StringComparison.Ordinal))
				{
					// For HptMinConv the root Hpt gives psi and kPa, and this line makes the
					// English unit kPa as well.
					englishUnit = metricUnit;
				}
				// A plain column needs only itself.
				requiredColumns = new[] { column }.ToList().AsReadOnly();
			}

			public ColumnType ColumnType
			{
				get { return column; }
			}

			public ColumnType RootColumn
			{
				get { return root; }
			}

			/// <summary>How the column relates to its root (None for a root column).</summary>
			public ColumnTypeRel ParentRel
			{
				get { return parentRel; }
			}

			public override string Name
			{
				get { return column.ToString(); }
			}

			public override string SortKey
			{
				// One-based and padded to four digits so that string order matches enum order.
				// Value 0 gives "0001" and value 41 gives "0042", which holds while value + 1
				// stays below 10000.
				get { return ((int)column + 1).ToString("D4"); }
			}

			public override UnitType UnitType
			{
				get { return unitType; }
			}

			public override EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC EnglishUnit
			{
				get { return englishUnit; }
			}

			public override EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MetricUnit
			{
				get { return metricUnit; }
			}

			public override IList<ColumnType> RequiredColumns
			{
				get { return requiredColumns; }
			}

			public override float GetNativeValue(FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row)
			{
				// Returns the stored value unconverted, in the column's native unit.
				return row.GetColumn(column);
			}
		}

		/// <summary>
		/// A log of shear-wave arrival picks, whose velocity columns come from the picks of each
		/// series (left/right strike, min/max/intersect) rather than from stored rows.
		/// </summary>
		public interface HMEKNBIDJPJLIJFFCMOCPFLMKCMLJJBAHNCM
		{
			/// <summary>Depth and velocity pairs of one series for the Min, Max (or None for average) column.</summary>
			IEnumerable<float[]> GetShearWaveVelocities(ColumnTypeRel column, int index);

			float GetShearWaveVelocityFromRow(ColumnTypeRel column, FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row, int index);

			string GetShearWaveVelocitySeriesName(int index);
		}

		/// <summary>
		/// A column value type shown under a title of its own (for example the log it comes from).
		/// </summary>
		public class COMLOJACOPCLJNMALIKLHLHELICPFIOGBAIM : FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ
		{
			private readonly FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ inner;
			private readonly string title;

			public COMLOJACOPCLJNMALIKLHLHELICPFIOGBAIM(FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ inner, string title)
			{
				// Only inner is checked. A null title gives a null Name and keys ending in "|".
				if (inner == null) throw new ArgumentNullException("inner");
				this.inner = inner;
				this.title = title;
			}

			/// <summary>The column value type shown.</summary>
			public FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ BNKCJMEPHDHLMFCDNIFBDDIHPKEBGOEDPMIP()
			{
				return inner;
			}

			public string Name { get { return title; } }
			/// <summary>
			/// Appending the title keeps two titled copies of one column distinct. A SortKey of
			/// "0005" with title "Log A" becomes "0005|Log A", which sorts right after the untitled
			/// "0005".
			/// </summary>
			public string ValueTypeKey { get { return inner.ValueTypeKey + "|" + title; } }
			public string SortKey { get { return inner.SortKey + "|" + title; } }
			/// <summary>
			/// Not suffixed, so titled copies share the inner type's unit handling.
			/// </summary>
			public string UnitHandlerKey { get { return inner.UnitHandlerKey; } }
			public ColumnType ColumnType { get { return inner.ColumnType; } }
			public ColumnType RootColumn { get { return inner.RootColumn; } }
			public UnitType UnitType { get { return inner.UnitType; } }
			public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC EnglishUnit { get { return inner.EnglishUnit; } }
			public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MetricUnit { get { return inner.MetricUnit; } }
			public bool AcqGraphAnchoredAtZero { get { return inner.AcqGraphAnchoredAtZero; } }
			public string RtfReference { get { return inner.RtfReference; } }
			public IList<ColumnType> RequiredColumns { get { return inner.RequiredColumns; } }
			public IDictionary<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG> UnitParams { get { return inner.UnitParams; } }
			/// <summary>
			/// This and every member after it forward unchanged to the inner type.
			/// </summary>
			public float GetNativeValue(FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row) { return inner.GetNativeValue(row); }
			public EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC GetDefaultUnit(UnitSystem unitSystem) { return inner.GetDefaultUnit(unitSystem); }
			public HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ GetConverter() { return inner.GetConverter(); }
			public bool IsAvailableForLog(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log) { return inner.IsAvailableForLog(log); }
			public void RequestUpdatesForLog(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA> handler) { inner.RequestUpdatesForLog(log, handler); }
			public void StopUpdatesForLog(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA> handler) { inner.StopUpdatesForLog(log, handler); }
		}
	}
}
