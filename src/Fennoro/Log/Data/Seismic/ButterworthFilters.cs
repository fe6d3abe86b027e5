namespace Fennoro.Log.Data.Seismic {
    /// <summary>
    /// The order of the Butterworth filter applied to shear-wave traces.
    /// </summary>
    public enum
    ButterworthFilters {
        TwoPole,
        FourPole
    }
}
