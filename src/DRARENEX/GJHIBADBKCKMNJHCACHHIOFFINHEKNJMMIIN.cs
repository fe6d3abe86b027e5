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
		}
	}
}
