/*
 * Carries the details of a change to a log value type: what kind of change it is, the owner and
 * the value type. These are held in read-only fields that the constructor sets once, after
 * checking them.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using Fennoro.Log.Data;

namespace LogValueTypes
{
	public class LogValueTypeChangedEventArgs : EventArgs
	{
		public readonly LogValueTypeChangedKind Kind;

		public readonly LogValueTypeOwner Owner;

		public readonly LogValueType ValueType;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LogValueTypeChangedEventArgs(LogValueTypeChangedKind kind, LogValueTypeOwner owner, LogValueType valueType)
		{
			RuntimeGuard.Instance.Check();
			// Rejects any kind value that is not a defined member of the enum, such as an integer
			// cast to it.
			if (!(from Enum x in System.Enum.GetValues(typeof(LogValueTypeChangedKind))
			select (LogValueTypeChangedKind)x).Contains(kind))
			{
				throw new InvalidEnumArgumentException(StringTable.Instance.Get(74422), (int)kind, typeof(LogValueTypeChangedKind));
			}
			if (owner == null || valueType == null)
			{
				throw new ArgumentNullException();
			}
			this.Kind = kind;
			this.Owner = owner;
			this.ValueType = valueType;
		}
	}
}
