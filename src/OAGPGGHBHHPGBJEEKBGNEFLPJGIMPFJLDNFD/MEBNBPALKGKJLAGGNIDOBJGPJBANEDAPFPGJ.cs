namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// The overlay presenter: several logs of one type in one stacked graph.
    /// </summary>
    public interface MEBNBPALKGKJLAGGNIDOBJGPJBANEDAPFPGJ : PAJMNEAEKNIHLMMPHCFDNEKBBJBACLAGMLKA
    {
        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PCCLNFBBMEGIMALPDPCAFCEFKEFANNNCEIIM OverlayGraph { get; set; }

        event System.EventHandler ElevationButtonClicked;
    }
}
