namespace Fennoro.Apps.DisplayLog.Log
{
    /// <summary>
    /// The obfuscator's hook under another name, called where a response file builds its own
    /// detector list; nothing shows what it does with the list, so it forwards to the empty hook.
    /// </summary>
    public static class HideBaseline
    {
        public static void Instrument(object target)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }
    }
}
