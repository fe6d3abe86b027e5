using System;

namespace DRARENEX
{
	/// <summary>
	/// Keeps converters on the chosen display units: a registered converter's current unit follows
	/// every change of the choice for its value type.
	/// </summary>
	public interface OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE
	{
		event EventHandler<ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC> UnitChanged;

		/// <summary>Registers a converter and sets its current unit.</summary>
		void DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter);

		/// <summary>Unregisters a converter.</summary>
		void PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK(HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter);
	}
}
