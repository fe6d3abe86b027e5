using DRARENEX;
using Fennoro.Components.Graphing;
using System;
namespace IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI
{
    // viewer for stacked depth line graphs that support modification of individual cases
	// and quick changing of value types
    public interface DLCDHKEPMGBINHDCHPEBBLIAHDKGIGCCDCII :
        HIHBHGPGGPLMDIJIDCEKLLGJFJMJBBBAOFCO,
        IDisposable
    {
        /// <summary>
        /// The viewer works on one stacked line graph at a time, set through AttachToGraph.
        /// </summary>
        IStackedLineGraph Graph
        {
            get;
        }
        /// <summary>
        /// A primary and an alternate value type can be shown, and each raises its own change
        /// event.
        /// </summary>
        KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD PriValueType
        {
            get;
            set;
        }
        event EventHandler PriValueTypeChanged;
        KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD AltValueType
        {
            get;
            set;
        }
        event EventHandler AltValueTypeChanged;
        void AttachToGraph(IStackedLineGraph p0);
        void Update();
        /// <summary>
        /// When true, the Y axes of the stacked graphs follow each other; changing it raises
        /// YAxesSynchedChanged.
        /// </summary>
        bool YAxesSynched
        {
            get;
            set;
        }
        event EventHandler YAxesSynchedChanged;
    }
}
