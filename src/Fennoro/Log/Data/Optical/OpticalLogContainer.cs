/*
 * Names the three channels, hue, saturation and value, that an optical filter range can apply to.
 */
namespace Fennoro.Log.Data.Optical {
    public enum
    FilterRangeType {
        Hue,
        Saturation,
        Value
    }
}
