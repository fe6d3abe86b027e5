using System;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// Links the command an observable yields to the control another observable yields, following
    /// both as they change; disposing the result ends the link
    /// (<see cref="FBLFFMLMBIDHBEFBGAKFLONLCKOKECFDNIDG"/>).
    /// </summary>
    public interface FEHLJBGKEJKFJEEELLBGEHGJFBFANEOKKLDF
    {
        IDisposable GGJNLHIFPLFPEOHCJNBFEILMPICFDFGGNEGD<TControl>(ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO> command, ELPEBEOOBHPGLLMNJFKDPFCBLDDDFCEBOIID<TControl> control);
    }
}
