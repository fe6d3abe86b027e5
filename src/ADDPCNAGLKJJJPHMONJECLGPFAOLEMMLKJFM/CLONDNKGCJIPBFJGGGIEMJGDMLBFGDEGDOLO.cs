using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM
{
	/// <summary>
	/// Wrappers over a dictionary: read-only, observable, with a default value for missing keys,
	/// or with a second dictionary to fall back on.
	/// </summary>
	public static class CLONDNKGCJIPBFJGGGIEMJGDMLBFGDEGDOLO
	{
		public static IDictionary<TKey, TValue> LCCPFCMCIMIMEHAHENAKFNOMLPDNHMDGGLFP<TKey, TValue>(IDictionary<TKey, TValue> dict)
		{
			return new ReadOnlyDictionary<TKey, TValue>(dict);
		}

		public static AHPJEEMHMDOKLMIIGGLEMHNGLFKKNLNIHPPA<TKey, TValue> NIGGLCGFGEPLOOIHNGEPHAGIJOMPGNKFFEOI<TKey, TValue>(IDictionary<TKey, TValue> dict)
		{
			return new MIEKHPJMFGABDKBJMFGFFCBEAGIMDMLCEEGG<TKey, TValue>(dict);
		}

		public static IDictionary<TKey, TValue> NNHAPODNPBNOKENHEPKBDKABNOIMHJGHJJJP<TKey, TValue>(IDictionary<TKey, TValue> dict, TValue defaultValue)
		{
			return new DefaultValueDictionary<TKey, TValue>(dict, defaultValue);
		}

		public static IDictionary<TKey, TValue> MEGHHPEIAFPFLJDNKOHDAAHMAIGNDFMCEPEH<TKey, TValue>(IDictionary<TKey, TValue> dict, IDictionary<TKey, TValue> fallbackValues)
		{
			return new FallbackDictionary<TKey, TValue>(dict, fallbackValues);
		}
	}

	public static class CJGIPJIEGDOLCBBKGFGEBIOHBLEACLAHNHOA
	{
		/// <summary>
		/// Index of the first item that matches, or -1 when none does.
		/// </summary>
		public static int DAEGNKJLNEKOIBDKMIKGEPFNEEFKMOHFBNFN<T>(this IEnumerable<T> items, System.Func<T, bool> predicate)
		{
			int index = 0;
			foreach (T item in items)
			{
				if (predicate(item))
				{
					return index;
				}
				index++;
			}
			return -1;
		}
	}
}
