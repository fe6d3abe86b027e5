namespace TerminalML.Collections
{
    using System.Collections.Generic;

    public static class DictionaryExtensions
    {
        /// <summary>
        /// A read-only view of the dictionary (the same wrapper as CLONDNKG….LCCPFC…): reads go
        /// to it, changes throw NotSupportedException.
        /// </summary>
        public static IDictionary<TKey, TValue> ToReadOnly<TKey, TValue>(this IDictionary<TKey, TValue> dictionary)
        {
            return ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.CLONDNKGCJIPBFJGGGIEMJGDMLBFGDEGDOLO.LCCPFCMCIMIMEHAHENAKFNOMLPDNHMDGGLFP(dictionary);
        }
    }
}
