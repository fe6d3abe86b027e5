namespace Startup
{
    /// <summary>Another name of the obfuscator's start hook.</summary>
    public static class Instance
    {
        public static void EnsureInitialized() => HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
    }
}
