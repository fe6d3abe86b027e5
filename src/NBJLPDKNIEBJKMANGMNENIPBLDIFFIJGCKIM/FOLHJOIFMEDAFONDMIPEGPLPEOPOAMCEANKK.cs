/*
 * Filters sampled values in either two-pole or four-pole form, chosen by a ButterworthFilters
 * value. Four-pole runs two TwoPoleFilter stages in series, and an unknown value yields null.
 */
using Fennoro.Log.Data.Seismic;

namespace NBJLPDKNIEBJKMANGMNENIPBLDIFFIJGCKIM
{
    public partial class FOLHJOIFMEDAFONDMIPEGPLPEOPOAMCEANKK
    {
        static double[] Filter(double[] values, double cutoffFreq, double samplingFreq)
        {
            var intermediateValues = TwoPoleFilter(0.54119610014, values, cutoffFreq, samplingFreq);
            // The second stage takes the first stage's output and uses the same cutoff and
            // sampling frequency.
            return TwoPoleFilter(1.30656296488, intermediateValues, cutoffFreq, samplingFreq);
        }
        static double[] TwoPoleFilter(double[] values, double cutoffFreq, double samplingFreq)
        {
            return TwoPoleFilter(0.70710678, values, cutoffFreq, samplingFreq);
        }
        /// <summary>
        /// Defaults to two-pole.
        /// </summary>
        public static double[] FilterData(double[] values, double cutoffFreq, double samplingFreq)
        {
            return FilterData(ButterworthFilters.TwoPole, values, cutoffFreq, samplingFreq);
        }
        public static double[] FilterData(ButterworthFilters filter, double[] values, double cutoffFreq, double samplingFreq)
        {
            switch (filter)
            {
                case ButterworthFilters.TwoPole:
                    return TwoPoleFilter(values, cutoffFreq, samplingFreq);
                case ButterworthFilters.FourPole:
                    return Filter(values, cutoffFreq, samplingFreq);
                default:
                    break;
            }
            // Callers must check for null.
            return null;
        }
    }
}
