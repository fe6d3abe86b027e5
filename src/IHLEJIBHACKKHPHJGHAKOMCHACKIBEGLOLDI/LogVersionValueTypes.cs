using System.Linq;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public static class LogVersionValueTypes
    {
        /// <summary>
        /// Whether a log version (its column set) can give the value type: it has every column the
        /// value type needs. No value type needs nothing.
        /// </summary>
        public static bool GetValueType(this DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI version, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType)
        {
            return valueType == null || valueType.RequiredColumns.All(version.AFLACMAOMMKPOBEMGBCDNNGDMGPKAMFCHBEA().ContainsKey);
        }
    }
}
