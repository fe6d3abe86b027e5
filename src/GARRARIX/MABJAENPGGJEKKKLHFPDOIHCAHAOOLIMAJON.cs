/*
 * Loads one embedded PNG resource into a shared static image when the class is first used, so
 * every later read reuses that same image object.
 */
using DRARENEX;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using GARRARIX;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace GARRARIX {
    public static class MABJAENPGGJEKKKLHFPDOIHCAHAOOLIMAJON {
        public static readonly Image BDJNLNFCHFIMJOCKBIJDFKHGCJIHOGEMFLEG;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static MABJAENPGGJEKKKLHFPDOIHCAHAOOLIMAJON() {
            IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // Returns null if no resource has this name, and the copy below would then throw,
            // failing the type initializer.
            var stream = typeof(MABJAENPGGJEKKKLHFPDOIHCAHAOOLIMAJON).Assembly.GetManifestResourceStream("GARRARIX.PCLGNLFONLDGGGAJIAFPKGLCEIPEHBBAGJNP.PNG");
            // The image keeps reading from its source stream, so it gets its own copy that stays open.
            var imageStream = new MemoryStream();
            stream.CopyTo(imageStream);
            // CopyTo leaves the position at the end; rewinding lets FromStream read the image from
            // its start.
            imageStream.Position = 0;
            BDJNLNFCHFIMJOCKBIJDFKHGCJIHOGEMFLEG = Image.FromStream(imageStream);
            stream.Close();
            stream.Dispose();
        }
    }
}
