/*
 * Gives the three reasons a list-box graph index can stop being active.
 */
namespace Fennoro.Components {
    public enum
    DeactivatedCause {
        Completed,
        LostFocus,
        Cancelled
    }
}
