namespace Runtime
{
    /// <summary>
    /// Another name of the obfuscator's hook (HIKHOFDC….IMJEMHHP….IMMEKDNG…), which does nothing.
    /// </summary>
    public static class Bootstrap
    {
        public static void Initialize()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
