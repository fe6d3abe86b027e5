using DRARENEX;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using GARRARIX;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace GARRARIX {
    /// <summary>
    /// Image loaded once, on first use of this type, and shared by every caller.
    /// </summary>
    public static class MABJAENPGGJEKKKLHFPDOIHCAHAOOLIMAJON {
        public static readonly Image BDJNLNFCHFIMJOCKBIJDFKHGCJIHOGEMFLEG;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static MABJAENPGGJEKKKLHFPDOIHCAHAOOLIMAJON() {
            IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // The name is case-sensitive and namespace-qualified; if it does not match, the stream
            // is null and the type initializer fails.
            var stream = typeof(MABJAENPGGJEKKKLHFPDOIHCAHAOOLIMAJON).Assembly.GetManifestResourceStream("GARRARIX.PCLGNLFONLDGGGAJIAFPKGLCEIPEHBBAGJNP.PNG");
            BDJNLNFCHFIMJOCKBIJDFKHGCJIHOGEMFLEG = Image.FromStream(stream);
            stream.Close();
            stream.Dispose();
        }
    }
}
