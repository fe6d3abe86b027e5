namespace Core
{
    /// <summary>
    /// Another name of the obfuscator's hook (HIKHOFDC….IMJEMHHP….IMMEKDNG…), which does nothing.
    /// </summary>
    public sealed class AppRuntime
    {
        public static readonly AppRuntime Current = new AppRuntime();

        public void EnsureInitialized()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
