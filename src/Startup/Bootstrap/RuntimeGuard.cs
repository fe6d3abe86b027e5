namespace Startup.Bootstrap
{
    /// <summary>Another name of the obfuscator's start hook.</summary>
    public static class RuntimeGuard
    {
        public static void EnsureInitialized() => HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
    }
}
