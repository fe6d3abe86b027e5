/*
 * Disposable view for a response test. InitCommands wires in add-log and delete-log commands and a
 * function that builds context-menu entries from an IGraphContext. Compound name, concentration
 * and flow are editable strings, each with its own change event. The view also holds log name and
 * peak text, a copy-button flag, and a detector list that can be hidden, with a settable selected
 * detector.
 */
using System;
using Fennoro.Apps.DisplayLog.Log;
using Fennoro.Components.Graphing;

namespace GARRARIX
{
    using System.Collections.Generic;
    using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
    using IXDAREN;

    public interface FDNOPDFLNIBDGLMGFNMPLEGFHHNPIMGFPMFB : AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD, IDisposable
    {
        void InitCommands(JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO addLogCommand,
            JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO deleteLogCommand,
            Func<MELTALIO.IGraphContext, IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>> graphContextMenuHandler);

        string CompoundName { get; set; }
        event EventHandler CompoundNameChanged;

        string Concentration { get; set; }
        event EventHandler ConcentrationChanged;

        string Flow { get; set; }
        event EventHandler FlowChanged;

        string LogNameText { get; set; }

        bool CopyButtonShown { get; set; }
        string PeakText { get; set; }

        bool DetectorListVisible { get; set; }
        IEnumerable<FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF> Detectors { get; set; }
        DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ SelectedDetector { get; set; }
        event EventHandler SelectedDetectorChanged;

        string SelectedDetectorName { get; }

        MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA Graph { get; }

        /// <summary>
        /// Disposed is declared here as an event of its own, alongside IDisposable.
        /// </summary>
        event EventHandler Disposed;
    }
}
