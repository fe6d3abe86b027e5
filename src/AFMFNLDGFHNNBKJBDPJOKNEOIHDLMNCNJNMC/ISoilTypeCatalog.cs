/*
 * Exposes a dictionary from CptSoilType keys to ISoilTypeInfo entries.
 */
using System.Collections.Generic;
using Fennoro.Log.Data.Cpt;

namespace AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC
{
    public interface ISoilTypeCatalog
    {
        IDictionary<CptSoilType, AFMFNLDGFHNNBKJBDPJOKNEOIHDLMNCNJNMC.ISoilTypeInfo> GetSoilTypes();
    }
}
