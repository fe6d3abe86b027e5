namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// A MIP-HPT log: detectors and response tests with the HPT dissipation parts.
    /// </summary>
    public interface PCMHAODOJFGFDJOIKFPOMJFPAFCAGEGPGNFF : GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD, FMICGICOLAFPAMCDPOPFLLFJKMJFPKGFJOGH
    {
    }
}
