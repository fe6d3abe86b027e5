namespace Protection
{
    /// <summary>Another name of the obfuscator's hook.</summary>
    public static class RuntimeGuard
    {
        public static void Check() => HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
    }
}
