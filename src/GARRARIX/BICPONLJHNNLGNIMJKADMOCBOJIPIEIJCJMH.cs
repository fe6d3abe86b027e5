/*
 * Yields the input Field's pairs minus six contact keys, then one pair holding every item's
 * InfText as a string array.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARRARIX
{
	public class BICPONLJHNNLGNIMJKADMOCBOJIPIEIJCJMH : OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.EFKIKJCKBHHBAGOLNHOFFILHKPJGPIEGLPLE<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ>
	{
		internal IEnumerable<KeyValuePair<string, object>> GetFieldValues(Dictionary<string, object> values)
		{
			HashSet<string> hashSet = new HashSet<string>(new string[]
			{
				"Name",
				"Email",
				"TelephoneNumbers",
				"Addresses",
				"Url",
				"Organisation"
			});
			// With no Field, only the final text pair is yielded.
			if (base.InputType1.Field != null)
			{
				foreach (KeyValuePair<string, object> current in base.InputType1.Field.dHLKKNGCKGJICPPBHBEKLNOILGLDMGGCENBB())
				{
					// Key matching is case-sensitive, using the default string comparer.
					if (!hashSet.Contains(current.Key))
					{
						yield return current;
					}
				}
			}
			// Runs lazily, so Items is read when enumeration reaches here.
			yield return new KeyValuePair<string, object>("AcroForm.Field.TextValue", base.InputType1.Items.Select(item => item.InfText).ToArray<string>());
		}
	}
}
