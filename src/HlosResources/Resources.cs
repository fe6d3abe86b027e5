namespace HlosResources
{
    /// <summary>
    /// The obfuscator's start-of-method hook under another name (HptSwl and HptDissipation windows): forwards to the empty hook.
    /// </summary>
    public static class Resources
    {
        public static void SetCulture() => HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
    }
}
