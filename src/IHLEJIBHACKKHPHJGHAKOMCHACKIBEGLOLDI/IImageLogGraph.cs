/*
 * Extends the dynamic log graph with image selection, either by a float depth or by a string, on
 * top of the same stacked-graph, property-change and disposal contracts.
 */
using DRARENEX;
using CALLETO;
using Fennoro.Log.Graph;
using System;
using System.ComponentModel;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface JGOCAKBFJDHIDCADKHBCONJLDEOCPKEIGHDB :
        KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG,
        ILogStackedGraph,
        FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH,
        NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG,
        IDisposable,
        INotifyPropertyChanged,
        LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB,
        JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP
    {
        void SetImageToDepth(float p0);
        void SetImage(string p0);
    }
}
