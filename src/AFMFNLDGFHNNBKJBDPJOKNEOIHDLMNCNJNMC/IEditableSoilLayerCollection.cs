/*
 * Adds two mutating operations to the inherited contract: inserting a ThickSegment and clearing
 * all layers.
 */
using Fennoro.Log;
using Fennoro.Log.Data.Cpt;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    public interface IEditableSoilLayerCollection : GCJBIFJNLFDNOFFHEDIBJMCDPFMGGJLOAKIK
    {
        void Insert(Model.ThickSegment layer);
        void Clear();
    }
}
