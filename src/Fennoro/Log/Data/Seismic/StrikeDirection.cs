namespace Fennoro.Log.Data.Seismic {
    /// <summary>
    /// The side of the probe a shear-wave source was struck from.
    /// </summary>
    public enum
    StrikeDirection {
        Left,
        Right
    }
}
