using MELTALIO;
using DRARENEX;
using GARRARIX;
using CALLETO;
using NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB;
using Fennoro.Log.Graph;
using System;
using System.ComponentModel;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /// <summary>
    /// Combines dynamic log behavior with a viewer form and access to the shear wave graph.
    /// </summary>
    public interface IDynamicLogViewer : ILogStackedGraph, LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB, KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, IDynamicLog, NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, NPKLIKOMOPAMEIABFIJLBCMLBOJIEBAFLJIA, DMMGENLOGBFKECDPBEJCENMEEPNHOPOHHPGP.HMEKNBIDJPJLIJFFCMOCPFLMKCMLJJBAHNCM, INotifyPropertyChanged, JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP, IDisposable
    {
        /// <summary>
        /// Shows the main form for this viewer.
        /// </summary>
        LGDIHFFAGHPCNBGLDAEOBGADPIDGPBIOOJBC ShowForm(IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN p0);
        JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF GetShearWaveGraph();
    }
}
