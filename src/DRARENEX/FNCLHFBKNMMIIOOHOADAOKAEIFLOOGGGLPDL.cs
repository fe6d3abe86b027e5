using System;
using System.Globalization;

namespace DRARENEX
{
	/// <summary>
	/// Shows native values in a converter's current unit.
	/// </summary>
	public static class FNCLHFBKNMMIIOOHOADAOKAEIFLOOGGGLPDL
	{
		/// <summary>
		/// The native value in the current unit, with the decimals the value type gives for that
		/// unit (two when it gives none).
		/// </summary>
		public static string MDHEAMFBKOHHKBNIONMFDOILNDAJDDFJHBGF(HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter, double nativeValue, CultureInfo culture)
		{
			if (converter == null) throw new ArgumentNullException("converter");
			int precision = 2;
			FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG unitParams;
			if (converter.ValueType != null && converter.CurrentUnit != null && converter.ValueType.UnitParams != null
				&& converter.ValueType.UnitParams.TryGetValue(converter.CurrentUnit, out unitParams))
			{
				precision = unitParams.Precision;
			}
			return converter.ConvertFromNative(nativeValue).ToString("F" + precision, culture);
		}

		/// <summary>The row's value of the converter's value type, in the current unit.</summary>
		public static float ENJAIPPJNKELNDKOPBDAKPADDPFLLBGMBLPB(HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter, FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row)
		{
			return (float)converter.ConvertFromNative(converter.ValueType.GetNativeValue(row));
		}
	}
}
