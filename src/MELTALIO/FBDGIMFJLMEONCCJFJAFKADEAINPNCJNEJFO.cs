using System.Collections.Generic;

namespace MELTALIO
{
    /// <summary>
    /// Range helpers over several axis ranges.
    /// </summary>
    public static class FBDGIMFJLMEONCCJFJAFKADEAINPNCJNEJFO
    {
        /// <summary>
        /// The union of the ranges (empty ranges skipped); empty when all are.
        /// </summary>
        public static PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA NNMLKJBOEGGFMPKGOICCJJHEAHOBINIECFBL(IEnumerable<PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA> ranges)
        {
            PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA result = PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA.Empty();
            foreach (PIDIBIPJFADJALIHBHFNMFLPFCNCMLKABFMA range in ranges) { result = result.Union(range); }
            return result;
        }
    }
}
