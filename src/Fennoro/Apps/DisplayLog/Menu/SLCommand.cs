/*
 * Menu action bound to one graph container that applies a default graph layout to it. The caller
 * binds the container through SetTarget or Target, and the setter moves the visibility
 * subscription to the new container. It raises CanExecuteChanged only when enablement would flip.
 * The action is enabled only for a non-null container with visible content that is an
 * ILGraphContainer or SLGraphContainer. Execute rechecks this and dispatches on the concrete
 * container type.
 */
using System;
using System.Runtime.CompilerServices;
using Fennoro.Apps.DisplayLog.Plane2D;
using Fennoro.Apps.DisplayLog.Plane3D;

namespace Fennoro.Apps.DisplayLog.Menu
{
    public class SLCommand : MenuAction
    {
        IGraphContainer graphContainer;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public SLCommand SetTarget(IGraphContainer graphContainer)
        {
            Target = graphContainer;
            return this;
        }

        public IGraphContainer Target
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return graphContainer;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // This is computed before the field changes, so CanExecute still reflects the old
                // container: moving from a hidden container to a visible ILGraphContainer gives
                // false != true and fires the event.
                bool changed = CanExecute != this.IsT(value);

                // Unhooking first keeps at most one subscription, even when the same container is
                // assigned again.
                if (graphContainer != null)
                {
                    graphContainer.ContentVisibleChanged -= OnContentVisibleChanged;
                    graphContainer = null;
                }

                graphContainer = value;

                if (graphContainer != null)
                    graphContainer.ContentVisibleChanged += OnContentVisibleChanged;

                if (changed)
                    OnCanExecuteChanged();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnContentVisibleChanged(object sender, EventArgs e)
        {
            // A visibility change alters enablement, so listeners re-query CanExecute; this fires
            // on every change without comparing.
            OnCanExecuteChanged();
        }

        public override bool CanExecute
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return IsT(graphContainer);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IsT(IGraphContainer graphContainer)
        {
            return graphContainer != null
                && graphContainer.ContentVisible
                && (graphContainer is ILGraphContainer
                || graphContainer is SLGraphContainer);
        }


        public override string Caption
        { get { return l("Set graphs so they look as in SuperLog"); } }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Execute()
        {
            // Execute may be invoked without consulting CanExecute, so the guard is repeated here.
            if (!CanExecute)
                return;

            var plog = graphContainer as ILGraphContainer;

            if (plog != null)
            {
                plog.LogGraph.SetSLDefaultGraphs();
                return;
            }

            var sl = graphContainer as SLGraphContainer;

            if (sl != null)
            {
                sl.OverlayGraph.SetDefaultGraphLayout();
                return;
            }
        }

    }
}
