namespace Fennoro.Log.Data.Providers.Masked {
    /// <summary>
    /// The unit system values are shown in (the display-unit preferences, DRARENEX.EPBIDAC…).
    /// </summary>
    public interface IMaskedDataProvider {
        UnitSystem DefaultUnitType { get; }
    }
}
