using System;
using System.Collections.Generic;
using System.Linq;

namespace DRARENEX
{
	/// <summary>
	/// The value-type registry: the value type of every data column, and the value types added
	/// later (derived values, custom columns).
	/// </summary>
	public class GJHIBADBKCKMNJHCACHHIOFFINHEKNJMMIIN : DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE
	{
		private readonly Dictionary<string, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> valueTypes =
			new Dictionary<string, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>();

		/// <summary>
		/// Other keys a value type is looked up by: a value type may read the one it builds on by a
		/// key of its own (the string table's, which under placeholder texts differs from that
		/// type's ValueTypeKey); each such key maps to the type it names and is indexed beside it.
		/// </summary>
		public static readonly IDictionary<string, Type> KeyAliases = new Dictionary<string, Type>();

		public GJHIBADBKCKMNJHCACHHIOFFINHEKNJMMIIN(DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columnsInfo)
		{
			if (columnsInfo == null) throw new ArgumentNullException("columnsInfo");
			foreach (var valueType in columnsInfo.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG().Values)
			{
				CLGEGEKKHKADPMGJECJMMPJEKEHLCCFIECGA(valueType);
			}
		}

		public IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> ValueTypes
		{
			get { return valueTypes.Values.ToList(); }
		}

		public KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD GetValueTypeByKey(string key)
		{
			KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType;
			return key != null && valueTypes.TryGetValue(key, out valueType) ? valueType : null;
		}

		public void CLGEGEKKHKADPMGJECJMMPJEKEHLCCFIECGA(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
		{
			if (valueType == null) throw new ArgumentNullException("valueType");
			valueTypes[valueType.ValueTypeKey] = valueType;
			foreach (var alias in KeyAliases.Where(a => a.Value.IsInstanceOfType(valueType)))
			{
				valueTypes[alias.Key] = valueType;
			}
		}
	}
}
