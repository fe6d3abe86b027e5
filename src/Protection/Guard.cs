namespace Protection
{
    /// <summary>
    /// Another name of the obfuscator's hook (HIKHOFDC….IMJEMHHP….IMMEKDNG…), which does nothing.
    /// </summary>
    public static class Guard
    {
        public static void Check()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
