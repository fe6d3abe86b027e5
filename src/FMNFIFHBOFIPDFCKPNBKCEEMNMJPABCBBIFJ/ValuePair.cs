/*
 * Pairs two differently typed values in a mutable struct, set by the constructor or through the
 * public setters.
 */
namespace FMNFIFHBOFIPDFCKPNBKCEEMNMJPABCBBIFJ
{
    public struct ValuePair
    {
        public EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP.FIHNHLBHAMPDDEGENDGILMPGHPCAMNAMEEHA First { get; set; }

        public EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP.FDBAEJKCNDKJIEHFPIMFHCJPIPBGKCHLHFGA Second { get; set; }

        public ValuePair(EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP.FIHNHLBHAMPDDEGENDGILMPGHPCAMNAMEEHA first, EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP.FDBAEJKCNDKJIEHFPIMFHCJPIPBGKCHLHFGA second)
            : this()
        {
            // Runs first, while First and Second still hold their default values.
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            First = first;
            Second = second;
        }
    }
}
