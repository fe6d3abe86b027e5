using System.Collections.Generic;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// An entry that holds sub-entries (a sub-menu).
    /// </summary>
    public interface HPNEFHMFAJENEEHPCDOELDCKADEMIOGHKEAG : MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA
    {
        IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA> Items { get; }
    }
}
