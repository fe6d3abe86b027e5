/*
 * Extension method that moves a graph axis from one unit to another. It multiplies Min and Max by
 * a factor taken from the old unit and sets the new unit's symbol as the axis label.
 */
using MELTALIO;
using DRARENEX;

namespace CALLETO
{
    public static class HHBJGMOGHMHNBLIMAIPMELFBNIGDOELEICLO
    {
        public static void NCNLMNICMKLPIPEIDCDNGDBENOGMMJDFFPFA(this IGraphAxis axis, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC oldUnit, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC newUnit)
        {
            // Only the very same instance skips the rescale. Distinct unit objects still go
            // through the conversion even if they are equal.
            if (ReferenceEquals(oldUnit, newUnit))
            {
                return ;
            }

            // For example, a factor of 1000 turns a range of 0..2.5 into 0..2500.
            float factor = (float)oldUnit.PCFCDNCLKIDDMIBMMHMOOMAFBFJANJBMBDBD(newUnit);
            axis.Max *= factor;
            axis.Min *= factor;
            axis.UnitText = newUnit.Symbol;
        }
    }
}
