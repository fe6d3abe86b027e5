namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The graph of an HPT-type log: its dissipation window and the static-pressure overlay.
    /// </summary>
    public interface ADDDMKNCHILMFMNPANHHMIIDJIENBPMMNBAC : FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH
    {
        DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC DissipationLogGraph { get; }
        void UpdateStaticPressureNodesOverlay(MELTALIO.IXYGraph p0, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD p1, DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD p2, MELTALIO.IGraphLine p3);
    }
}
