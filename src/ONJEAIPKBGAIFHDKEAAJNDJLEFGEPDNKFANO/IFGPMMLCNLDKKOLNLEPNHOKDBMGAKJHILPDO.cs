using System;
using System.Collections.Generic;

namespace ONJEAIPKBGAIFHDKEAAJNDJLEFGEPDNKFANO
{
    /// <summary>
    /// Where an image pane takes its pictures from: an optical log's images, its colour filter and
    /// cutoff, and the selection events the image pane raises.
    /// </summary>
    public interface IFGPMMLCNLDKKOLNLEPNHOKDBMGAKJHILPDO : Fennoro.Components.Graphing.IImageMonitor
    {
        byte[,,] Filter { get; }

        string ImagePath { get; }

        Fennoro.Log.Data.Optical.OpticalStateSpecific LogLightingMode { get; }

        IEnumerable<KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ> StillArray { get; }

        IEnumerable<KLCBLANDJNPBPNBLBNNEPPNKFDHGMADANBCJ> ImageArray { get; }

        int ThresholdCutoffPoint { get; }

        event EventHandler<APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> OnArrowKeyPressed;
        event EventHandler<APANLJAPCIODDMKFCAMMIDFOMADGMALFDBKM> OnArrowKeyReleased;
        event EventHandler<OHMAMHDPHMPLHHLILNPJOJDHFKABOIMKJBHK> OnImageSelectedAtDepth;
        event EventHandler<LNMNNGLMLDOEADCMGCMEGGNPCHCHKNFCEOFF> OnImageSelectedByName;
        event EventHandler OnImageAdded;

        NCODOMKJLKENIDEPIHKPNANAJMJGEOICCMHF GetValueFromNative(double nativeValue);
    }
}
