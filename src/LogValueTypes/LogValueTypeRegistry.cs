/*
 * Keeps log value types in a dictionary keyed by each type's ValueTypeKey and answers lookups by
 * key, returning null for a null or unknown key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Fennoro.Log.Data;
using VelocityTypes;

namespace LogValueTypes
{
	public class LogValueTypeRegistry : LogValueTypeRegistryBase
	{
		private Dictionary<string, LogValueType> valueTypes;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogValueTypeRegistry()
		{
			RuntimeGuard.Instance.Check();
			this.valueTypes = new Dictionary<string, LogValueType>();
		}

		public IEnumerable<LogValueType> ValueTypes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.valueTypes.Values;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddValueType(LogValueType valueType)
		{
			if (valueType == null)
			{
				throw new ArgumentNullException();
			}
			// Removing an existing entry first lets a type with a key already in use replace the
			// old one instead of making Add throw.
			if (this.valueTypes.ContainsKey(valueType.ValueTypeKey))
			{
				this.valueTypes.Remove(valueType.ValueTypeKey);
			}
			this.valueTypes.Add(valueType.ValueTypeKey, valueType);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogValueType GetValueTypeByKey(string key)
		{
			if (key == null)
			{
				return null;
			}
			LogValueType valueType;
			// Keys containing a particular marker are not looked up directly. Instead, the entry
			// under a fixed key is used as a VelocityLogValueType, and the number a regular
			// expression matches in the key picks the velocity type it returns.
			if (key.Contains(StringTable.Instance.Get(74366)) && this.valueTypes.TryGetValue(StringTable.Instance.Get(74390), out valueType))
			{
				return ((object)valueType as VelocityLogValueType).GetVelocityValueType(int.Parse(Regex.Match(key, StringTable.Instance.Get(74412)).Value));
			}
			LogValueType result;
			if (!this.valueTypes.TryGetValue(key, out valueType))
			{
				result = null;
			}
			else
			{
				result = valueType;
			}
			return result;
		}
	}
}
