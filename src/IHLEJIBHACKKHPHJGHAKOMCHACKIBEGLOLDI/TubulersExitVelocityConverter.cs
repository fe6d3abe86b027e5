/*
 * Computes a speed per row from the ratio of FlowAvg to a divisor value type that is looked up by
 * key, using a logarithmic fit capped at 150. The constructor resolves and checks the divisor,
 * registers it and passes the registry to the base, while the required-column list is static and
 * shared by all instances. GetNativeValue first returns NaN for rows the log's hydrostatic data
 * rules out, then floors the ratio, applies the fit, rounds it to two significant digits and caps
 * it. A log counts as available only when both the divisor and the base accept it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DRARENEX;
using Fennoro.Log.Data;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
	public class TubulersExitVelocityConverter : ADHCBDEGDJMEBDGMLNONJOAACKBIPOFCIBAP
	{
		private readonly KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD divisorValueType;

		/// <summary>
		/// Assigned once in the static constructor and shared by every instance.
		/// </summary>
		private static readonly IList<ColumnType> requiredColumns;

		private readonly IDictionary<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG> unitParams;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TubulersExitVelocityConverter(Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converterFactory, DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE valueTypeLookup, HPPJKAENCDLNKEMNBCOKAMIIMOPMNNOIMPEE registry, DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB converterProvider)
			: base(converterFactory)
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			if (valueTypeLookup == null || registry == null)
			{
				throw new ArgumentNullException();
			}
			divisorValueType = valueTypeLookup.GetValueTypeByKey(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(49946));
			// The lookup can return null for an unknown key, and that is rejected here so that
			// GetNativeValue and IsAvailableForLog never dereference null.
			if (divisorValueType == null)
			{
				throw new ArgumentNullException();
			}
			registry.BOHPNEABLEDKBHLJLLGBAJNIJKBKDPONBEDM(divisorValueType);
			NJIIMNBAIICDIIBLCLDEEAPLFCEOEGMGJIAI(registry);
			// Each instance builds its own map from a new empty dictionary and exposes it through
			// UnitParams.
			unitParams = ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.CLONDNKGCJIPBFJGGGIEMJGDMLBFGDEGDOLO.LCCPFCMCIMIMEHAHENAKFNOMLPDNHMDGGLFP<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG>(new Dictionary<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG>());
		}

		public override string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(49990);
			}
		}

		public override UnitType UnitType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return UnitType.Speed;
			}
		}

		public override EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC EnglishUnit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.DNEPEPOMGLDAIFLOILDFEJGCCCILDPGECEDP[EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50006)];
			}
		}

		public override EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MetricUnit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.DNEPEPOMGLDAIFLOILDFEJGCCCILDPGECEDP[EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50022)];
			}
		}

		public override bool AcqGraphAnchoredAtZero
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		public override IList<ColumnType> RequiredColumns
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return requiredColumns;
			}
		}

		public override IDictionary<EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC, FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG> UnitParams
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return unitParams;
			}
		}

		public override string UnitHandlerKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The handler key is the display name, so changing Name also changes this key.
				return Name;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override float GetNativeValue(FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row)
		{
			// The row's log must be of this concrete type, or the cast throws
			// InvalidCastException.
			FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH log = (FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH)row.Log;
			IList<NGEEEOELIKHDOOKAOJEPBOAIKMNDHMHEEBAB> pressureNodes = log.HydrostaticData.PressureNodes;
			log.HydrostaticData.GetUserPressureNodes();
			// Rows with fewer than two pressure nodes, or with a Depth less than the second node's
			// CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE, have no value.
			if (pressureNodes == null || pressureNodes.Count < 2 || row.GetColumn(ColumnType.Depth) < pressureNodes[1].CJIEBJCFLDNDKCDAOGAAGBNNBHLLIOPBILLE)
			{
				return float.NaN;
			}
			// A value is produced if at least one of the atmospheric pressure or the surface
			// pressure is known.
			if (float.IsNaN(log.AtmosphericPsi) && float.IsNaN(log.HydrostaticData.GetSurfacePressure()))
			{
				return float.NaN;
			}
			double flowRatio = row.GetColumn(ColumnType.FlowAvg) / divisorValueType.GetNativeValue(row);
			// The floor keeps the fit near zero at its low end: ln(7.2266) is about 1.9778, and
			// 21.14 × 1.9778 − 41.71 is about 0.10. A NaN ratio passes through unchanged, as do
			// the later steps.
			flowRatio = Math.Max(flowRatio, 7.2266);
			// Natural log, since the base is e. Example: a ratio of 100 gives 21.14 × 4.6052 −
			// 41.71 ≈ 55.64, which rounds to 56. The 150 cap is reached at a ratio of about 8,670.
			double velocity = 21.14 * Math.Log(flowRatio, 2.718281828459045) - 41.71;
			velocity = RoundToSignificantDigits(velocity, 2);
			velocity = Math.Min(150.0, velocity);
			return (float)velocity;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static double RoundToSignificantDigits(double value, int digits)
		{
			// Fewer than one significant digit is rejected with an ArgumentOutOfRangeException.
			if (digits < 1)
			{
				throw new ArgumentOutOfRangeException(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50036));
			}
			// Zero is returned as is because Log10 of zero is negative infinity.
			if (double.IsNaN(value) || double.IsInfinity(value) || 0.0 == value)
			{
				return value;
			}
			double magnitude = Math.Log10(Math.Abs(value));
			double exponent = Math.Floor(magnitude);
			// The value is scaled into [1, 10), rounded to digits − 1 decimals and scaled back.
			// Example: 0.0456 with 2 digits gives log10 ≈ −1.341 and exponent −2, so the mantissa
			// 4.56 rounds to 4.6 and the result is 0.046.
			double rounded = Math.Round(Math.Pow(10.0, magnitude - exponent), digits - 1) * Math.Pow(10.0, exponent);
			// The magnitude was computed from the absolute value, so the sign is restored here.
			if (!(value >= 0.0))
			{
				return -rounded;
			}
			return rounded;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsAvailableForLog(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log)
		{
			return divisorValueType.IsAvailableForLog(log) && base.IsAvailableForLog(log);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TubulersExitVelocityConverter()
		{
			// A fixed list with four columns, read-only so it cannot be changed through
			// RequiredColumns.
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			requiredColumns = new List<ColumnType>
			{
				ColumnType.FlowAvg,
				ColumnType.EC,
				ColumnType.HptAvg,
				ColumnType.Depth
			}.AsReadOnly();
		}

		public override string ValueTypeKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(50054);
			}
		}
	}
}
