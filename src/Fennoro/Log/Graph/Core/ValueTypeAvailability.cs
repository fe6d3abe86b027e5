namespace Fennoro.Log.Graph.Core
{
    /// <summary>Whether a value type can be plotted for a log: there is one, and the log has what it needs.</summary>
    public static class ValueTypeAvailability
    {
        public static bool IsAvailable(DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log)
        {
            return valueType != null && valueType.IsAvailableForLog(log);
        }
    }
}
