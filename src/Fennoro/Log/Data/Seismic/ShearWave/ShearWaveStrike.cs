namespace Fennoro.Log.Data.Seismic.ShearWave {
    /// <summary>
    /// One hammer strike of a shear-wave test: the side of the probe it was struck from and its
    /// number among the strikes of that test.
    /// </summary>
    public class ShearWaveStrike {
        public ShearWaveStrike(StrikeDirection direction, int number) {
            Direction = direction;
            Number = number;
        }

        public StrikeDirection Direction { get; private set; }

        public int Number { get; private set; }
    }
}
