namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The FFD-HPT log: a dissipation log set read from an FFD-HPT file.
    /// </summary>
    public interface JLKAGLMOHOEMCMLHGJAOBPNDCHHMGBDJGDBE : FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH
    {
    }
}
