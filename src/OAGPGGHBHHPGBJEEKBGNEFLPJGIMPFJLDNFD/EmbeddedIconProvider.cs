/*
 * Loads an icon once, when constructed, from a resource stream embedded in this class's own
 * assembly, and GetIcon returns that same instance on every call.
 */
using System.Runtime.CompilerServices;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    public class EmbeddedIconProvider : IXDAREN.BDEPHFNDGKOAPNPEPJAOKDJBFPCBEJJNDBIN
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmbeddedIconProvider()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            var asm = typeof(EmbeddedIconProvider).Assembly;
            // The resource name comes from a numbered lookup; if no resource has that name, the
            // stream is null and creating the Icon fails.
            icon
                = new System.Drawing.Icon(asm
                                              .GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA
                                                                             .HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(35974)));
        }

        /// <summary>
        /// Set only in the constructor, so all callers share one icon.
        /// </summary>
        private readonly System.Drawing.Icon icon;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.Drawing.Icon GetIcon()
        {
            return icon;
        }
    }

}
