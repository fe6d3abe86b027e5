using System.Runtime.CompilerServices;

namespace HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA
{
    /// <summary>
    /// The obfuscator's hook, called first in many methods. Nothing in the program shows what
    /// it does, so it does nothing here.
    /// </summary>
    public static class IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE()
        {
        }
    }
}
