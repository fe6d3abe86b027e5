namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// The cross-section presenter: one primary (and optional alternate) value type of several
    /// logs side by side.
    /// </summary>
    public interface LHEMEMHBLNJDMEDFJINOLBOFFLLDJPHLJGAD : PAJMNEAEKNIHLMMPHCFDNEKBBJBACLAGMLKA, GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO
    {
        new Fennoro.Components.Graphing.StackedLineGraph Graph { get; }

        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DLCDHKEPMGBINHDCHPEBBLIAHDKGIGCCDCII CrossSection { get; set; }

        event System.EventHandler ElevationButtonClicked;
    }
}
