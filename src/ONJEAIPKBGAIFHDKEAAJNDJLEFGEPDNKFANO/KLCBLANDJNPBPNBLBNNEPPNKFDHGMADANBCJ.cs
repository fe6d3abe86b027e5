using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Fennoro.Components.Imaging;
using Fennoro.Log.Data.Optical;

namespace ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO
{
    /// <summary>
    /// One image entry of an optical log's zip, known by its entry name: the name gives the depth
    /// it was taken at (native units), its kind and its lighting. The naming scheme is a hidden
    /// string of the table (a pattern whose groups are depth, kind and lighting); a name it does
    /// not match is an Invalid image at NaN depth. The picture itself is read from the zip by the
    /// image pane, by Name.
    /// </summary>
    public class KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ : Fennoro.Components.Graphing.StillItem
    {
        private readonly Func<double, NCODOMKJLKENIDEPIHKPNANAJMJGEOICCMHF> getValueFromNative;

        public KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ(string fileName, Func<double, NCODOMKJLKENIDEPIHKPNANAJMJGEOICCMHF> getValueFromNative)
            : this(fileName, Regex.Match(Path.GetFileNameWithoutExtension(fileName),
                EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107970)), getValueFromNative)
        {
        }

        private KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ(string fileName, Match name, Func<double, NCODOMKJLKENIDEPIHKPNANAJMJGEOICCMHF> getValueFromNative)
            : base(name.Success ? float.Parse(name.Groups[1].Value, CultureInfo.InvariantCulture) : float.NaN, null)
        {
            this.getValueFromNative = getValueFromNative;
            PLPPJLMHGLAPMNMGGOJAIJPNJFAEGBCHOKMK = fileName;
            EKFFBIBIHLBHOIPDPNCHJAKAILMEEPHJAGJM = name.Success ? KindOf(name.Groups[2].Value) : ImageType.Invalid;
            PPFHELMNEDIENEGEPOLDONDFEMBOKLGOFGCK = name.Success
                ? EELIOLIJGPIPMDBMAEHEHNCAOANAJMKENJMA.JNBIABFGONEPDFBKNFJJIKMOCDGCGMHECGLG.CANEAMFGOBNCANNLDDLOEJEOJLLNCHBLJGNB(name.Groups[3].Value)
                : OpticalStateSpecific.None;
        }

        /// <summary>The entry name in the log's zip.</summary>
        public string PLPPJLMHGLAPMNMGGOJAIJPNJFAEGBCHOKMK { get; private set; }

        public ImageType EKFFBIBIHLBHOIPDPNCHJAKAILMEEPHJAGJM { get; private set; }

        /// <summary>The lighting the image was taken under.</summary>
        public OpticalStateSpecific PPFHELMNEDIENEGEPOLDONDFEMBOKLGOFGCK { get; private set; }

        /// <summary>The depth in the log's current display unit (read anew, so it follows a unit change).</summary>
        public NCODOMKJLKENIDEPIHKPNANAJMJGEOICCMHF CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH
        {
            get { return getValueFromNative(Depth); }
        }

        private static ImageType KindOf(string kind)
        {
            if (kind == EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(107990))
                return ImageType.Still;
            if (kind == EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(108010))
                return ImageType.PreTest;
            if (kind == EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(108030))
                return ImageType.PostTest;
            return ImageType.Standard;
        }
    }
}
