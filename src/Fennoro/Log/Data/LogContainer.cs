/*
 * Tells whether a log value type change concerns its availability or its values.
 */
namespace Fennoro.Log.Data {

    public enum
    LogValueTypeChangedKind {
        Availability,
        Values
    }
}
