using System;

namespace DRARENEX
{
	/// <summary>
	/// Reports the value-type changes of the log it is set to.
	/// </summary>
	public interface ILogValueTypeSource
	{
		KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG Log { get; set; }

		event EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA> ValueTypeChanged;
	}
}
