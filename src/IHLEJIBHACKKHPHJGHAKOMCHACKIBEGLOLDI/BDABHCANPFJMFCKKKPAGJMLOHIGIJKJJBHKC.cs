using System;
using System.Globalization;

namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// The response (.rsp) text of a log and the atmospheric pressure read from it.
    /// </summary>
    public interface BDABHCANPFJMFCKKKPAGJMLOHIGIJKJJBHKC
    {
        void Initialize(string p0, string p1, NumberFormatInfo p2);
        float AtmosphericPsi { get; }
        event EventHandler AtmosphericPsiChanged;
        string RspText { get; }
        string ReadRspFile(string p0);
    }
}
