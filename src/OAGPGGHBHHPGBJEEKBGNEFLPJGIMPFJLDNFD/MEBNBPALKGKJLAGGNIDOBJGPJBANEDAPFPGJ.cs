namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// The overlay presenter: several logs of one type in one stacked graph.
    /// </summary>
    public interface MEBNBPALKGKJLAGGNIDOBJGPJBANEDAPFPGJ : PAJMNEAEKNIHLMMPHCFDNEKBBJBACLAGMLKA, GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO
    {
        new Fennoro.Components.Graphing.StackedLineGraph Graph { get; }

        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM OverlayGraph { get; set; }

        event System.EventHandler ElevationButtonClicked;
    }
}
