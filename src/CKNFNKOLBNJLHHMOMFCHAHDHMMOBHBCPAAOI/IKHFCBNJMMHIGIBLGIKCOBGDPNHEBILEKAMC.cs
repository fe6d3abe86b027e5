/*
 * Represents one image as a command. The caption depends on the image type, and running the
 * command hands the stored position and a value from the image to a callback.
 * HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI must be called before Caption or Execute are used, because
 * both read _image without a null check. CanExecute is not overridden, so the base class default
 * applies.
 */
using System.Runtime.CompilerServices;
using System;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    using Fennoro.Components.Imaging;
    using ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO;


    public class IKHFCBNJMMHIGIBLGIKCOBGDPNHEBILEKAMC : HIJPFGHHKFACLDFOKLFKPEFICHDLOENIAFJM
    {
        private KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ _image;
        private double _position;
        /// <summary>
        /// The callback receives the stored position first and then a string taken from the image.
        /// </summary>
        private Action<double, string> _showImage;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IKHFCBNJMMHIGIBLGIKCOBGDPNHEBILEKAMC()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IKHFCBNJMMHIGIBLGIKCOBGDPNHEBILEKAMC HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ image, double position, Action<double, string> showImage)
        {
            _image = image;
            _showImage = showImage;
            _position = position;
            return this;
        }

        public override string Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // PreTest and PostTest images both format CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH,
                // each with its own template.
                if (_image.EKFFBIBIHLBHOIPDPNCHJAKAILMEEPHJAGJM == ImageType.PreTest)
                    return string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(83624),
                    _image.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH);
                if (_image.EKFFBIBIHLBHOIPDPNCHJAKAILMEEPHJAGJM == ImageType.PostTest)
                    return string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(83642),
                    _image.CNPPMPADGDHJMGOMPMLNEJFFDIAEFICBMMNH);
                // Any other image type is captioned from PPFHELMNEDIENEGEPOLDONDFEMBOKLGOFGCK,
                // after converting it through EFCECJPBGOMCMOBFMNGBGIGOHNANNJENHODB.
                return
                    string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(83662),
                    EELIOLIJGPIPMDBMAEHEHNCAOANAJMKENJMA.JNBIABFGONEPDFBKNFJJIKMOCDGCGMHECGLG.EFCECJPBGOMCMOBFMNGBGIGOHNANNJENHODB(_image.PPFHELMNEDIENEGEPOLDONDFEMBOKLGOFGCK));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Execute()
        {
            // With no callback, Execute does nothing and never touches _image. With a callback, a
            // null _image throws here.
            if (_showImage != null)
                _showImage(_position, _image.PLPPJLMHGLAPMNMGGOJAIJPNJFAEGBCHOKMK);
        }
    }
}
