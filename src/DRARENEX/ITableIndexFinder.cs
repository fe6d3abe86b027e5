/*
 * Returns an integer position in a list of table entries for a given float value.
 */
using System.Collections.Generic;
using DRARENEX;

namespace DRARENEX
{
    public interface ITableIndexFinder
    {
        int FindIndex(System.Collections.Generic.IList<DRARENEX.FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL> table, float value);
    }
}
