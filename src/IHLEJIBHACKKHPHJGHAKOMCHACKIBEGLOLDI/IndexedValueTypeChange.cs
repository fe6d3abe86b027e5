/*
 * Pairs a value-type change with an integer index. It extends the base change with an Index and
 * exposes Index and ValueType again under the other property names.
 */
using DRARENEX;
using Fennoro.Log.Data;
using System.Runtime.CompilerServices;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public class FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN : IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN(int index, LogValueTypeChangedKind kind, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG value, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD source)
			: base(kind, value, source)
		{
            Index = index;
		}

		/// <summary>
		/// Copies Kind, EOADOOFKLGPEGGPADMHJFGJBANDBOGKPGCHA and ValueType from an existing change
		/// into the main constructor, so the result matches that change apart from the added index.
		/// </summary>
		public FINDKFNCJCPBLCANLGPMMAHAIJEPGPDONADN(int index, IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA change)
			: this(index, change.Kind, change.EOADOOFKLGPEGGPADMHJFGJBANDBOGKPGCHA, change.ValueType)
		{
		}

		public int Index { get; private set; }

		public KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD CLKPLHMEDGFEJEJPJGHLAPOJNDBHBPECCCPC => ValueType;

		/// <summary>The log's position in the list (the viewers' name).</summary>
		public int Position => Index;

		/// <summary>The value type that changed (the viewers' name).</summary>
		public KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD OldValueType => ValueType;
	}
}
