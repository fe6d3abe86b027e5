using System.Collections.Generic;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// Shows the references of the given value types.
    /// </summary>
    public interface AGLJKGPCOFEPJMMPCDBCEIGOJNPPILAABHHE
    {
        void Show(IEnumerable<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> valueTypes);
    }
}
