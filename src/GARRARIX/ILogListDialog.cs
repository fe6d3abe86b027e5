/*
 * Dialog shown with a sequence of NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG logs.
 */
using System.Collections.Generic;
using Fennoro.Apps.DisplayLog.Log;

namespace GARRARIX
{
    public interface ILogListDialog
    {
        void Show(IEnumerable<DRARENEX.NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> logs);
    }
}
