/*
 * Menu action that imports the default graph settings into the log graph of a bound
 * ILGraphContainer. Binding works through SetTarget, which chains by returning this, or through
 * the Target setter. The setter swaps the ContentVisibleChanged subscription and signals
 * CanExecuteChanged only if enablement flips. The action is enabled only for a non-null
 * ILGraphContainer whose content is visible, and Execute applies the same test before acting.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Fennoro.Apps.DisplayLog.Plane2D;

namespace Fennoro.Apps.DisplayLog.Menu
{
    public class SwapSLImportSettingsCommand : MenuAction
    {
        IGraphContainer graphContainer;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public SwapSLImportSettingsCommand SetTarget(IGraphContainer graphContainer)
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
                // This must run before the field is overwritten, since CanExecute reads the field:
                // replacing a visible ILGraphContainer with another visible one gives true !=
                // true, so no event fires.
                bool changed = CanExecute != this.IsT(value);

                // The old container is unhooked so only the current target can trigger
                // CanExecuteChanged.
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
            // A visibility change on the target may alter enablement, so listeners re-query
            // CanExecute each time.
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
                && graphContainer is ILGraphContainer;
        }


        public override string Caption
        { get { return l("Import Graph Export Settings..."); } }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Execute()
        {
            // The guard is repeated because Execute may be called directly without checking
            // CanExecute first.
            if (!CanExecute)
                return;

            var plog = graphContainer as ILGraphContainer;

            if (plog != null)
            {
                plog.LogGraph.ImportDefaultGraphSettings();
                return;
            }
        }

    }
}
