/*
 * Detects a log version from a string and a LogType, using a callback that maps a has-headers flag
 * to an int.
 */
using DRARENEX;
using Fennoro.Log.Data;
using System;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    public interface ILogVersionDetector
    {
        GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI BAJBIENKIBPPOHNPPLCFEGFBELIENBGFDOHL(string p0, LogType p1, Func<bool, int> hasHeadersModifier);
        GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI HGKIBGDIHLBOKNEDIEACDKPJBLOJNEKGMOML();
    }
}
