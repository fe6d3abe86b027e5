namespace LogGraph.Commands
{
    /// <summary>
    /// Another name of the obfuscator's hook (HIKHOFDC….IMJEMHHP….IMMEKDNG…), which does nothing.
    /// </summary>
    public sealed class ModuleGuard
    {
        public static readonly ModuleGuard Default = new ModuleGuard();

        public void Verify()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
