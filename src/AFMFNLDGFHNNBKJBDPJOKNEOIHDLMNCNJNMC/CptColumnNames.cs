/*
 * Holds string constants that name data columns, so code that reads or writes these columns shares
 * one spelling for each key.
 */
using Fennoro.Log.Data.Cpt;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    public static class CptColumnNames
    {
        public const string FrictionRatio = "CptFrictionRatio";
        public const string R86Class = "CptR86Class";
        public const string CorrectedTipPress = "CptCorrectedTipPress";
        public const string N60 = "CptN60";
        public const string CorrectedLocalFriction = "CptCorrectedLocalFriction";
        /// <summary>
        /// Unlike the other five constants, this value has no "Cpt" prefix.
        /// </summary>
        public const string AreaFactor = "AreaFactor";
    }
}
