using System.Collections.Generic;
using MELTALIO;

namespace GraphCore
{
    /// <summary>
    /// Joins value ranges: the result spans all of them; no range (or only empty ones) gives the
    /// empty range.
    /// </summary>
    public static class RangeHelper
    {
        public static PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA Combine(IEnumerable<PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA> ranges)
        {
            PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA result = PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA.Empty();
            foreach (PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA range in ranges)
                result = result.Union(range);
            return result;
        }
    }
}
