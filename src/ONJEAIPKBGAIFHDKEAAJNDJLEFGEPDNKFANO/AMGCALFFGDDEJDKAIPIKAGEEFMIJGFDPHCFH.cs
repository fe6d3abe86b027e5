/*
 * Implements the interface with fixed, empty results. The lighting mode is always None, both image
 * sequences are new empty arrays on each read, and the native-value conversion returns its type's
 * default whatever input it gets. The constructor's only work is one static call made when an
 * instance is created.
 */
using System;
using System.Collections.Generic;

namespace ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO
{
    public class AMGCALFFGDDEJDKAIPIKAGEEFMIJGFDPHCFH : IFGPMMLCNLDKKOLNLEPNHOKDBMGAKJHILPDO
    {
        public AMGCALFFGDDEJDKAIPIKAGEEFMIJGFDPHCFH()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }

        public byte[,,] Filter { get; }

        public string ImagePath { get; }

        public Fennoro.Log.Data.Optical.OpticalStateSpecific LogLightingMode => Fennoro.Log.Data.Optical.OpticalStateSpecific.None;

        /// <summary>
        /// Each read allocates a new zero-length array, so enumerating it yields no items and two
        /// reads never share an instance.
        /// </summary>
        public IEnumerable<KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ> StillArray => new KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ[0];

        public IEnumerable<KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ> ImageArray => new KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ[0];

        public int ThresholdCutoffPoint { get; }

        public event EventHandler<APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> OnArrowKeyPressed;
        public event EventHandler<APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> OnArrowKeyReleased;
        public event EventHandler<OHMAMHDPHMPLHHLILNPJOJDHFKABOIMKJBHK> OnImageSelectedAtDepth;
        public event EventHandler<LNMNNGLMLDOEADCMGCMEGGNPCHCHKNFCEOFF> OnImageSelectedByName;
        public event EventHandler OnImageAdded;

        /// <summary>
        /// The argument is never read, so inputs such as 3.5 and 0.0 both give the same default
        /// value.
        /// </summary>
        public NCODOMKJLKENIDEPIHKPNANAJMJGEOICCMHF GetValueFromNative(double nativeValue)
        {
            return default;
        }
    }
}
