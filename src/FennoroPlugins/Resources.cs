namespace FennoroPlugins
{
    /// <summary>
    /// The titles of the SWL graph kinds.
    /// </summary>
    internal static class Resources
    {
        internal static string MeasuredPressureTitle => "Measured pressure";
        internal static string TruePressureTitle => "True pressure";
        internal static string StaticWaterLevelTitle => "Static water level";
    }
}
