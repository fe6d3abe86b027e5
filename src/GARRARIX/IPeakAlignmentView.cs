/*
 * Disposable view that lists detectors, tracks the selected one and shows a SingleLineGraph. Two
 * init methods wire it up: one gives a function that builds context-menu entries from an
 * IGraphContext, and the other gives an add-log command. The selected detector and the
 * peaks-aligned flag are settable, and each raises its own change event; the clear and add buttons
 * are exposed as WinForms controls.
 */
using System.Collections.Generic;
using Fennoro.Apps.DisplayLog.Log;
using Fennoro.Components.Graphing;

namespace GARRARIX
{
    using System;
    using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
    using IXDAREN;

    public interface LCPGHJODLNNIGJCFKKKDINMBFGNNOEDEFLGO : AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD, IDisposable
    {
        void InitGraphContextMenuHandler(Func<MELTALIO.IGraphContext, IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>> handler);

        void InitAddLogCommand(JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command);

        IEnumerable<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> Detectors { get; set; }

        DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD SelectedDetector { get; set; }
        event EventHandler SelectedDetectorChanged;

        SingleLineGraph Graph { get; }
        bool PeaksAligned { get; set; }

        event EventHandler PeaksAlignedChanged;

        System.Windows.Forms.Button ClearButton
        {
            get;
        }

        System.Windows.Forms.Button AddButton
        {
            get;
        }
    }
}
