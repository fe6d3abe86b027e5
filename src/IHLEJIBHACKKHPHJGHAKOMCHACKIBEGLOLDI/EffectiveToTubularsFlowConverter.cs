/*
 * Derives a per-row ratio by dividing the EC column by the native value of a divisor value type.
 * The constructor gets that divisor from the factory by key, registers it with the registry and
 * passes the registry to the base. Results are floored at a small positive minimum, and whether
 * the converter is available for a log depends only on the divisor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DRARENEX;
using Fennoro.Log.Data;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
	public class EffectiveToTubularsFlowConverter : ADHCBDEGDJMEBDGMLNONJOAACKBIPOFCIBAP
	{
		/// <summary>
		/// Built once per instance in the constructor and used both for log availability and as the
		/// denominator in GetNativeValue.
		/// </summary>
		private readonly KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD divisorValueType;

		/// <summary>
		/// Read-only wrapper, so callers of RequiredColumns cannot add or remove columns.
		/// </summary>
		private readonly IList<ColumnType> requiredColumns;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EffectiveToTubularsFlowConverter(Func<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ> converterFactory, Func<string, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> valueTypeFactory, HPPJKAENCDLNKEMNBCOKAMIIMOPMNNOIMPEE registry, DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB converterProvider)
			: base(converterFactory)
		{
			HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
			requiredColumns = new List<ColumnType>
			{
				ColumnType.FlowAvg,
				ColumnType.EC,
				ColumnType.Depth
			}.AsReadOnly();
			// The list above is built before this check, but a null registry still aborts
			// construction with an ArgumentNullException that carries no parameter name.
			if (registry == null)
			{
				throw new ArgumentNullException();
			}
			divisorValueType = valueTypeFactory(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(49820));
			// The divisor is registered before the registry is handed to the base call on the next
			// line.
			registry.BOHPNEABLEDKBHLJLLGBAJNIJKBKDPONBEDM(divisorValueType);
			NJIIMNBAIICDIIBLCLDEEAPLFCEOEGMGJIAI(registry);
			// EC is read in GetNativeValue; its converter is taken from the provider here.
			BOHPNEABLEDKBHLJLLGBAJNIJKBKDPONBEDM(converterProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.EC]);
		}

		public override string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(49864);
			}
		}

		public override UnitType UnitType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return UnitType.Ratio;
			}
		}

		public override EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC EnglishUnit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.DNEPEPOMGLDAIFLOILDFEJGCCCILDPGECEDP[""];
			}
		}

		public override EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC MetricUnit
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return BFJMHJDNIFEDNJIBOJGLLGKLIHKLAGMLBIBE.DNEPEPOMGLDAIFLOILDFEJGCCCILDPGECEDP[""];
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsAvailableForLog(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log)
		{
			// Unlike the exit-velocity converter, the base class's availability check is not
			// consulted here.
			return divisorValueType.IsAvailableForLog(log);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override float GetNativeValue(FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row)
		{
			// Example: EC 3 over divisor 2 gives 1.5; EC 0 gives 0, which is raised to 0.0145038.
			// A NaN quotient stays NaN because Math.Max returns NaN when either argument is NaN.
			return Math.Max(0.0145038f, row.GetColumn(ColumnType.EC) / divisorValueType.GetNativeValue(row));
		}

		public override string ValueTypeKey
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(49922);
			}
		}
	}
}
