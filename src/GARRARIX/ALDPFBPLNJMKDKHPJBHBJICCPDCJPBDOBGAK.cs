using System.Drawing;
using Fennoro.Apps.DisplayLog;

namespace GARRARIX
{
    /// <summary>
    /// The image-export options dialog of the viewer window under the names the window calls it
    /// by: the application's options dialog (Fennoro.Apps.DisplayLog.OptionsForm: image size in
    /// pixels or inches, screen/print/custom dpi, the range of graphs), its properties as methods.
    /// </summary>
    public class ALDPFBPLNJMKDKHPJBHBJICCPDCJPBDOBGAK : OptionsForm
    {
        /// <summary>The range names (the graphs of the stack).</summary>
        public void HDOFIIKCLNOKCJBNNBEDOEGLEEKFKPLNEIDB(string[] names) { TrackNames = names; }

        /// <summary>The most ranges one image may hold.</summary>
        public void DBHHLNCFMHGNKFDBGKMOBFEJBAPGADCJDNHC(int max) { SpreadLimit = max; }

        public void GJDEFEACPIBCGNEEIOILKAGKGLMNDADKCFAP(int start) { SpreadStart = start; }

        public void PFEKCCMPJNNDGMJMOJNELIDFFADHLEABFNLJ(int length) { SpreadLength = length; }

        public void NEFHDHNKHOONAFKIMBNNBDGMJNCALEEIAJIM(GraphicsUnit value) { ScreenUnit = value; }

        public void ANEJBOJFOHDNMEHJMDLFKOEGNGHCONADJHDK(DpiType value) { DpiType = value; }

        /// <summary>Page width in the chosen unit (pixels when the window offers it).</summary>
        public void CNPEJOLOMMIDFNENHOCGAAAIECGFMGPLMLFJ(float width) { ScreenWidth = width; }

        public void JIMICGAIOGKLIHIJJFCNLGCAJELCLNOPPMGK(float height) { ScreenHeight = height; }

        /// <summary>The graph's own size in inches.</summary>
        public void OHIPGDEPAPNHDNPFHIOHNGEOCGDCEECJPHMO(SizeF inches) { GraphicsSize = inches; }

        public float FHEFMHLDDPLABEPKACFAOLECEGKMGLIMJJKC() { return ScreenWidth; }

        public float HMIOEDIHALEOCNMECDNBELDNKMHLFMJJHANP() { return ScreenHeight; }

        /// <summary>The resolution chosen (96 for screen, 300 for print, or the custom one).</summary>
        public float GGLFLHFOIPCLLOBGEGFKHOGDBLFABAODMKHK() { return CustomDpi; }

        public GraphicsUnit IBJMNHCMEIGNGIMCKLBHDIAGPOHCNCHEJFHK() { return ScreenUnit; }

        public string[] LMJFGBEKPPNCPGKFPGEJLECABLHODAFDBKMK() { return TrackNames; }

        public int BKKKBOPFCGHEDDGHNDCHLAJMHAEGGJPHFEAF() { return SpreadStart; }

        public int JBJDGBNCBEOJFKLJEHPOIFFKOAJJMKHGCADI() { return SpreadLength; }
    }
}
