using System;

namespace DRARENEX
{
	/// <summary>
	/// Tells that the title a log shows for a value type has changed.
	/// </summary>
	public class EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK : EventArgs
	{
		private readonly KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType;

		public EECGBDOCLDAFEIJLBOBALAIEOLPDPPJKKKIK(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
		{
			this.valueType = valueType;
		}

		public KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD DHNNJNPBLAHDOIAPPADJCGOJPMMPKOPENEIN()
		{
			return valueType;
		}
	}
}
