/*
 * Dictionary from string column names to values that raises events around clearing and when an
 * entry changes. It also declares a second set of key-based members that use a different key type
 * from the string-keyed IDictionary members.
 */
using System;
using System.Collections.Generic;
using DRARENEX;
using Fennoro.Log.Data.Cpt;

namespace DRARENEX
{
    public interface IColumnValueDictionary : ICollection<KeyValuePair<string, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC>>, IDictionary<string, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC>, System.Collections.IEnumerable, IEnumerable<KeyValuePair<string, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC>>
    {
        /// <summary>
        /// Clearing and Cleared are separate events, so a listener can subscribe to either one or
        /// to both.
        /// </summary>
        event EventHandler Clearing;
        event EventHandler Cleared;
        event EventHandler<KHBBMEELJJBKKGGGACMJJOIDGCOPNDLKEPFP> EntryChanged;
        /// <summary>
        /// These five members repeat the IDictionary operations (Add, ContainsKey, Remove,
        /// TryGetValue and the indexer) with a FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF key instead of
        /// a string.
        /// </summary>
        void Add(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF key, EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC value);
        bool ContainsKey(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF key);
        bool Remove(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF key);
        bool TryGetValue(FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF key, out EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC value);
        EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC this[FIFMECHFLOKBKGDHBGNBKGDIKEBELPOFNOIF key] { get; set; }
    }
}
