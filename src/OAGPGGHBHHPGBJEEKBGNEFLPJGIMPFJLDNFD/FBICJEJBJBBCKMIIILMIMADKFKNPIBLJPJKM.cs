using System.Collections.Generic;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// The overlay view: a multi-log view with one "add graph" command per value type.
    /// </summary>
    public interface FBICJEJBJBBCKMIIILMIMADKFKNPIBLJPJKM : JCLGCJGNBGMHECPMHCCIMFBCCLFHMOFEDBKM
    {
        IList<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO> AddGraphCommands { get; }
    }
}
