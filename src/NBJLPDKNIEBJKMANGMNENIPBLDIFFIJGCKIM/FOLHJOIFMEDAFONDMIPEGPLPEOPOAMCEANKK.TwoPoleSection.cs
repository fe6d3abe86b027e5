using System;

namespace NBJLPDKNIEBJKMANGMNENIPBLDIFFIJGCKIM
{
    public partial class FOLHJOIFMEDAFONDMIPEGPLPEOPOAMCEANKK
    {
        /// <summary>
        /// One two-pole low-pass section (a biquad) of quality q at the cut-off frequency, run
        /// forward over the values; the first outputs start from zero history.
        /// </summary>
        static double[] TwoPoleFilter(double q, double[] values, double cutoffFreq, double samplingFreq)
        {
            double w0 = 2 * Math.PI * cutoffFreq / samplingFreq;
            double cos = Math.Cos(w0);
            double alpha = Math.Sin(w0) / (2 * q);
            double a0 = 1 + alpha;
            double b0 = (1 - cos) / 2 / a0, b1 = (1 - cos) / a0, b2 = b0;
            double a1 = -2 * cos / a0, a2 = (1 - alpha) / a0;
            double[] result = new double[values.Length];
            double x1 = 0, x2 = 0, y1 = 0, y2 = 0;
            for (int i = 0; i < values.Length; i++)
            {
                double y = b0 * values[i] + b1 * x1 + b2 * x2 - a1 * y1 - a2 * y2;
                x2 = x1; x1 = values[i];
                y2 = y1; y1 = y;
                result[i] = y;
            }
            return result;
        }
    }
}
