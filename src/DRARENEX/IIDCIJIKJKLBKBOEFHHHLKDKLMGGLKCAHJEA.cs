using System;
using Fennoro.Log.Data;

namespace DRARENEX
{
	/// <summary>
	/// Tells that a value type's availability or values changed for one log.
	/// </summary>
	public class IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA : EventArgs
	{
		public IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA(LogValueTypeChangedKind kind, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
		{
			Kind = kind;
			EOADOOFKLGPEGGPADMHJFGJBANDBOGKPGCHA = log;
			ValueType = valueType;
		}

		public LogValueTypeChangedKind Kind { get; private set; }

		/// <summary>The log whose values changed.</summary>
		public KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG EOADOOFKLGPEGGPADMHJFGJBANDBOGKPGCHA { get; private set; }

		public KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD ValueType { get; private set; }
	}
}
