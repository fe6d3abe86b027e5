/*
 * Groups one shear-wave trace's index, sample array and strike into a mutable object that only
 * this assembly can construct.
 */
namespace ShearWaveProcessing
{
    public class ShearWaveTrace
    {
        public int Index { get; set; }

        public float[] Samples { get; set; }

        public Fennoro.Log.Data.Seismic.ShearWave.ShearWaveStrike Strike { get; set; }

        /// <summary>
        /// Stores the given array reference without copying it, so later changes to the caller's
        /// array also show in Samples.
        /// </summary>
        internal ShearWaveTrace(int index, float[] samples, Fennoro.Log.Data.Seismic.ShearWave.ShearWaveStrike strike)
        {
            Index = index;
            Samples = samples;
            Strike = strike;
        }
    }
}
