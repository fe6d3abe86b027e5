using System;

namespace DRARENEX
{
	/// <summary>
	/// Reports the value-type changes of the log it is set to (and of its secondary log).
	/// </summary>
	public interface JGOEFDKIOFPHDCBIGGFBHHOJEPNLHBAFDFBA
	{
		KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG Log { get; set; }

		event EventHandler<IIDCIJIKJKLBKBOEFHHHLKDKLMGGLKCAHJEA> ValueTypeChanged;
	}
}
