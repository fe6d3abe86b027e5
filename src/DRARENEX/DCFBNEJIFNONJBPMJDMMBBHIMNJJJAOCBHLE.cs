using System.Collections.Generic;

namespace DRARENEX
{
	/// <summary>
	/// The value types the program knows, by key.
	/// </summary>
	public interface DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE
	{
		IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> ValueTypes { get; }

		/// <summary>The value type with the key, or null.</summary>
		KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD GetValueTypeByKey(string key);

		/// <summary>Adds a value type; one added before under the same key is replaced.</summary>
		void CLGEGEKKHKADPMGJECJMMPJEKEHLCCFIECGA(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType);
	}
}
