namespace Fennoro.Log.Data {
    using Fennoro.CollectionExtensions;
    using Fennoro.EnumerationExtensions;
    using Fennoro.NativeLib.DataBinding;
    using Fennoro.ObjectExtensions;

    /// <summary>
    /// Availability means a value type appeared or disappeared, Values means its data changed.
    /// </summary>
    public enum
    LogValueTypeChangedKind {
        Availability,
        Values
    }
}
