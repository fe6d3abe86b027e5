using System;
using System.Collections.Generic;
using System.ComponentModel;
using DRARENEX;
using MELTALIO;

namespace CALLETO
{
    /// <summary>
    /// A log drawn on a graph: it attaches to one graph, fills and refreshes the lines of the value
    /// types it allows, and follows new data while it is acquired.
    /// </summary>
    public interface JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP : KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG, IDisposable, INotifyPropertyChanged
    {
        CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK Graph { get; }
        event EventHandler GraphChanged;
        void AttachToGraph(CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK graph);
        void DetachFromGraph();
        void UpdateGraph();
        IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> GetAllowedValueTypes();
        void PopulateGraphLine(IGraphLine line, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType);
        void UpdateGraphLine(IGraphLine line, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType);
        bool MipResponseGraph { get; set; }
        bool NewDataFollow { get; set; }
        int NewDataFollowRange { get; set; }
        int NewDataExpandIncrement { get; set; }
        int NewDataExpandMinRange { get; set; }
        event EventHandler OnDisposing;
    }
}
