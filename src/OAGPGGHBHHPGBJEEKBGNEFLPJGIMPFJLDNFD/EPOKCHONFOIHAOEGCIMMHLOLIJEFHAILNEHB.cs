using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    /// <summary>
    /// The single-log view: the stacked graph of one log, its name, the per-log commands and the
    /// elevation button.
    /// </summary>
    public interface EPOKCHONFOIHAOEGCIMMHLOLIJEFHAILNEHB : DisplayLog.UI.Views.IStackedGraphView
    {
        void InitArrowCommands(Func<Keys, bool> arrowPressed, Func<Keys, bool> arrowReleased);

        string LogName { get; set; }

        IList<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO> ViewCommands { get; }

        event EventHandler ElevationButtonClicked;

        event EventHandler ElevationModeChanged;
    }
}
