/*
 * Wraps a given dictionary in a ReadOnlyObservableDictionary and returns it through the same
 * interface type as the argument.
 */
using System.Runtime.CompilerServices;
namespace ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM
{
	public static class DictionaryHelper
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue> AsReadOnly<TKey, TValue>(AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue> dict)
		{
			return new ReadOnlyObservableDictionary<TKey, TValue>(dict);
		}
	}
}
