namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    /// <summary>
    /// The CPT module's start, run once the container is populated.
    /// </summary>
    public interface CBKLCBEKKOEKPHONEHAOMLFPNFMJIBMKJIHG
    {
        void Initialize();
    }
}
