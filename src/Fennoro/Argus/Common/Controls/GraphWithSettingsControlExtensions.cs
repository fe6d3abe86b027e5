/*
 * Fluent helper that sets a control's ancestor-size-changing flag, then assigns its stacked log
 * graph, and returns the same control so calls can be chained.
 */
using Fennoro.Log.Graph;
using System.Runtime.CompilerServices;


namespace Fennoro.Argus.Common.Controls {
    public static class GraphWithSettingsControlExtensions {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static GraphWithSettingsControl SetLogGraph(this GraphWithSettingsControl control, ILogStackedGraph logGraph, bool activeAncestorSizeChanging) {
            control.SetActiveAncestorSizeChanging(activeAncestorSizeChanging);
            control.LogGraph = logGraph;
            return control;
        }
    }
}
