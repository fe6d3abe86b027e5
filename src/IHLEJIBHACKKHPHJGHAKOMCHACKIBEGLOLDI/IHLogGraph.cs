/*
 * Merges the dynamic log, detector log and stacked-graph contracts into a single type, so one
 * reference reaches all of them, and adds read-only response graphs matching the PreResponse and
 * PostResponse data.
 */
using DRARENEX;
using CALLETO;
using Fennoro.Log.Graph;
using System;
using System.ComponentModel;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    /* this interface simply serves as a convenient type for storing
        * * references to HLog graphs */
    public interface IHLogGraph : KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, ILogStackedGraph, FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH, NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG, LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB, INotifyPropertyChanged, GOKMDBKMALEBKHGMNEELKBEKDMGDFBFHOCGD, JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP, IDisposable
    {
        LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ PreResponseGraph
        {
            get;
        }
        LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ PostResponseGraph
        {
            get;
        }
    }
}
