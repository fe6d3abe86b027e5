namespace GraphLayouts
{
    /// <summary>
    /// Another name of the obfuscator's hook; Run forwards to it.
    /// </summary>
    public sealed class RuntimeCheck
    {
        public static readonly RuntimeCheck Instance = new RuntimeCheck();

        public void Run()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
