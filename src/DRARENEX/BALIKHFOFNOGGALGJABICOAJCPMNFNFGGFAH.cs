using System;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// Tells that the default unit system changed, from what to what.
	/// </summary>
	public class BALIKHFOFNOGGALGJABICOAJCPMNFNFGGFAH : EventArgs
	{
		public BALIKHFOFNOGGALGJABICOAJCPMNFNFGGFAH(UnitSystem oldSystem, UnitSystem newSystem)
		{
			OldSystem = oldSystem;
			NewSystem = newSystem;
		}

		public UnitSystem OldSystem { get; private set; }

		public UnitSystem NewSystem { get; private set; }
	}
}
