namespace Fennoro.Log.Data.Optical {
    /// <summary>
    /// The lighting an optical log's images were taken under; None when the log does not say.
    /// </summary>
    public enum
    OpticalStateSpecific {
        None,
        Ultraviolet,
        Visible
    }
}
