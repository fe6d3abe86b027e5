using Fennoro.Apps.DisplayLog.Log;

namespace Fennoro.Misc
{
    /// <summary>
    /// The probe model of the last response file read, set by RspParser from its instrument line.
    /// </summary>
    internal static class ProbeSettings
    {
        public static ProbeModel CurrentModel { get; set; }
    }
}
