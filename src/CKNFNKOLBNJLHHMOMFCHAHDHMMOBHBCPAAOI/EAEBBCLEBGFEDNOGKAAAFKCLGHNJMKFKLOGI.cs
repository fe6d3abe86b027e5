using System.Collections.Generic;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
    /// <summary>
    /// A captioned group of commands shown as one sub-menu; <see cref="CommandGroup"/> implements it.
    /// </summary>
    public interface EAEBBCLEBGFEDNOGKAAAFKCLGHNJMKFKLOGI : HPNEFHMFAJENEEHPCDOELDCKADEMIOGHKEAG
    {
        EAEBBCLEBGFEDNOGKAAAFKCLGHNJMKFKLOGI Initialize(string caption, IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA> items);
    }
}
