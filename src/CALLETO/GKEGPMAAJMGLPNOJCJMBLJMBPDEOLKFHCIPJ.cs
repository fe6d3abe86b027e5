using System;
using DRARENEX;
using MELTALIO;

namespace CALLETO
{
    /// <summary>
    /// A log drawn on a single XY graph as one line of the chosen value type.
    /// </summary>
    public interface GKEGPMAAJMGLPNOJCJMBLJMBPDEOLKFHCIPJ : JHIKJFCCALHDPFPPBCKNDGJNGGLLBIOGKHLP
    {
        new IXYGraph Graph { get; }
        void AttachToGraph(IXYGraph graph);
        KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD GraphDataType { get; set; }
        event EventHandler GraphDataTypeChanged;
    }
}
