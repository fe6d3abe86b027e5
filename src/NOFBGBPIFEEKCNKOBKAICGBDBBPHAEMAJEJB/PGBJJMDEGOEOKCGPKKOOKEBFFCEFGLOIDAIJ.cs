using System.Collections.Generic;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    /// <summary>
    /// Export of a log's data: asks for the value types and the file, then writes them.
    /// </summary>
    public interface PGBJJMDEGOEOKCGPKKOOKEBFFCEFGLOIDAIJ
    {
        void Show(DRARENEX.KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG item, IEnumerable<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> defaultTypes);
    }
}
