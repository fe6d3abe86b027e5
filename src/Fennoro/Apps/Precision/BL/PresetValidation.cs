namespace Fennoro.Apps.Precision.BL
{
	public static class PresetValidation
	{
		/// <summary>
		/// True when the value type is one of the presets; a missing value type (an unknown key or
		/// no alternate series) is never valid.
		/// </summary>
		public static bool IsValidSeriesType(DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, IOverlayPresets presets)
		{
			return valueType != null && presets != null && presets.ValueTypes.Contains(valueType);
		}
	}
}
