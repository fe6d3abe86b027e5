using System;
using DRARENEX;

namespace UnitConversion
{
    /// <summary>
    /// Text of a converter's values: in its current unit, rounded to the precision the value type
    /// gives that unit (plain when it gives none).
    /// </summary>
    public static class UnitConverterExtensions
    {
        /// <summary>Formats a native value in the converter's current unit.</summary>
        public static string FormatValue(this HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter, double nativeValue, IFormatProvider provider)
        {
            return converter.FormatConvertedValue(converter.ConvertFromNative(nativeValue), provider);
        }

        /// <summary>Formats a value already in the converter's current unit.</summary>
        public static string FormatConvertedValue(this HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter, double value, IFormatProvider provider)
        {
            FOKHOPEMHHHMCFCALLKOAFEGBDCPNIDMGNJG unitParams = null;
            if (converter.ValueType != null && converter.ValueType.UnitParams != null && converter.CurrentUnit != null)
                converter.ValueType.UnitParams.TryGetValue(converter.CurrentUnit, out unitParams);
            return unitParams == null ? value.ToString(provider) : value.ToString("F" + Math.Max(0, unitParams.Precision), provider);
        }
    }
}
