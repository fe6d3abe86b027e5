namespace Fennoro.Kernel
{
    /// <summary>
    /// Another name of the obfuscator's hook called first in constructors: forwards to it.
    /// </summary>
    public static class RecoverableExceptionLogger
    {
        public static void LogAllExceptions() => HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
    }
}
