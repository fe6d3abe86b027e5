namespace ProgressDialogs
{
    /// <summary>
    /// Another name of the obfuscator's hook (HIKHOFDC….IMJEMHHP….IMMEKDNG…), which does nothing.
    /// </summary>
    public sealed class ModuleGuard
    {
        public static readonly ModuleGuard Runtime = new ModuleGuard();

        public void Initialize()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
