namespace Fennoro.Log.ComponentModel
{
    /// <summary>
    /// Whether a column layout provides a value type.
    /// </summary>
    public static class ValueTypeHelper
    {
        /// <summary>True when the layout holds every column the value type needs.</summary>
        public static bool IsProvidedBy(DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, DRARENEX.GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI layout)
        {
            return layout != null && DRARENEX.LODOPDLJDFPLKDLODPCDKBHKHJHIOIBOBGMI.MEEJKBJHLJBLNLJDJKDBGOAIEPOFJGNCHEBI(layout, valueType);
        }
    }
}
