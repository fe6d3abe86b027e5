/*
 * Disposable presenter for one LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ log, exposing a
 * JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA graph and a stacked line graph control. The log and the
 * selected detector can each be replaced, and each raises its own change event; the detector's
 * name is also readable. Initialize takes a ResponseTestTime of the same type as LogTime, a
 * BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH form and another IMipLogPresenter as source.
 */
using Fennoro.Apps.DisplayLog;
using Fennoro.Apps.DisplayLog.Log;

namespace GARRARIX
{
    using System;
    using Fennoro.Components.Graphing;

    public interface IMipLogPresenter : IXDAREN.FIDEFGHCHGMGCIGOJJIFPIJBFGANKLIIFBBK, IXDAREN.PMCBFKDGHKCJOIPLHLBNMBGIMIIJHOPANEGM, IDisposable
    {
        MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA Graph
        {
            get;
        }
        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ Log
        {
            get;
            set;
        }

        event EventHandler LogChanged;

        DRARENEX.FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ SelectedDetector
        {
            get;
            set;
        }

        string SelectedDetectorName { get; }

        IStackedLineGraphControl Graphs { get; }

        event EventHandler SelectedDetectorChanged;

        ResponseTestTime LogTime { get; }

        void Initialize(ResponseTestTime testTime, BDJHLNAKBBDDLJNHDJEFAGHAMHCNCEMBFKGH form, IMipLogPresenter source);
    }
}
