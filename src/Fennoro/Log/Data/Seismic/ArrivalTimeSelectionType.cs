namespace Fennoro.Log.Data.Seismic {
    /// <summary>
    /// Which feature of the shear wave a set of arrival picks marks: its first minimum, its first
    /// maximum, or the crossing of the left and right strike traces.
    /// </summary>
    public enum
    ArrivalTimeSelectionType {
        Min,
        Max,
        Intersect
    }
}
