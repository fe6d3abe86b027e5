namespace Startup
{
    /// <summary>Another name of the obfuscator's start hook.</summary>
    public static class ModuleInitializer
    {
        public static void Initialize() => HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
    }
}
