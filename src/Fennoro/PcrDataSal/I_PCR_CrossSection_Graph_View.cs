using System;
using System.Collections.Generic;

namespace Fennoro.PcrDataSal
{
    /// <summary>
    /// The cross-section view: a multi-log view with a primary and an alternate value-type
    /// list, a synchronised-Y-axes box and a logarithmic-scale box.
    /// </summary>
    public interface I_PCR_CrossSection_Graph_View : OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.JCLGCJGNBGMHECPMHCCIMFBCCLFHMOFEDBKM
    {
        IEnumerable<string> PriGraphTypes { set; }

        IEnumerable<string> AltGraphTypes { set; }

        int SelectedPriGraphTypeIndex { get; set; }

        event EventHandler SelectedPriGraphTypeIndexChanged;

        int SelectedAltGraphTypeIndex { get; set; }

        event EventHandler SelectedAltGraphTypeIndexChanged;

        bool SyncChecked { get; set; }

        event EventHandler SyncCheckedChanged;

        bool LogChecked { get; }

        event EventHandler LogCheckedChanged;
    }
}
