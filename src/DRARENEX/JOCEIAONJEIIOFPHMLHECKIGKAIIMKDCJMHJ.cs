using System;

namespace DRARENEX
{
	/// <summary>
	/// The converter registry the program hands out: the unit preferences themselves, so that
	/// converters registered here follow the same choices.
	/// </summary>
	public class JOCEIAONJEIIOFPHMLHECKIGKAIIMKDCJMHJ : OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE
	{
		private readonly EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH units;

		public JOCEIAONJEIIOFPHMLHECKIGKAIIMKDCJMHJ(EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH units)
		{
			if (units == null) throw new ArgumentNullException("units");
			this.units = units;
		}

		public event EventHandler<ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC> UnitChanged
		{
			add { units.UnitChanged += value; }
			remove { units.UnitChanged -= value; }
		}

		public void DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter)
		{
			units.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(converter);
		}

		public void PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK(HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter)
		{
			units.PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK(converter);
		}
	}
}
