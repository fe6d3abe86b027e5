using DRARENEX;

namespace LogCore
{
    /// <summary>
    /// A row's value of a value type in the unit its converter currently shows.
    /// </summary>
    public static class LogValueHelper
    {
        public static float GetValue(HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ converter, FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row)
        {
            return (float)converter.ConvertFromNative(converter.ValueType.GetNativeValue(row));
        }
    }
}
