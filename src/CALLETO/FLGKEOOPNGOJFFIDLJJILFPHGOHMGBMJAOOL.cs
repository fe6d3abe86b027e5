using System;
using System.Collections.Generic;
using DRARENEX;
using MELTALIO;
using Fennoro.Components.Graphing;

namespace CALLETO
{
    /// <summary>
    /// The graph side a stacked log graph shares: it attaches to the stacked graph, fills and
    /// refreshes its lines from the log, follows new rows and keeps axes the user zoomed where
    /// they are. The stacked log graph hands in its callbacks once through Initialize.
    /// </summary>
    public interface FLGKEOOPNGOJFFIDLJJILFPHGOHMGBMJAOOL
    {
        void Initialize(Action unitsChangedHandler, Func<GraphCore.YValueTypeRequest, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> getYMainValueTypeHandler, Action<IStackedLineGraph> attachToGraphCoreHandler, Action<float> updateGraphCoreHandler);
        void InitLog(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log);
        KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG Log { get; }
        IStackedLineGraph Graph { get; }
        event EventHandler GraphChanged;
        void AttachToGraph(IStackedLineGraph graph);
        void DetachFromGraph();
        void UpdateGraph();
        bool ScaleAxes();
        void UnfreezeAxis(IGraphAxis axis);
        void ResetAxesFreeze();
        bool XAxesFreezeAllowed { get; set; }
        bool YAxesFreezeAllowed { get; set; }
        bool MipResponseGraph { get; set; }
        bool NewDataFollow { get; set; }
        int NewDataFollowRange { get; set; }
        int NewDataExpandIncrement { get; set; }
        int NewDataExpandMinRange { get; set; }
        bool HaveSameUnit(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD a, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD b);
        void SetDefaultRange(IGraphAxis axis, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType);
        void PopulateGraphLine(IGraphLine line, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType);
        void UpdateGraphLine(IGraphLine line, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType);
        void UpdateGraphLine(IGraphLine line, KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD valueType, float fromX);
        IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> GetAllowedValueTypes();

        /// <summary>The line width a new line of the graph starts with.</summary>
        float GetDefaultLineWidth();
    }
}
