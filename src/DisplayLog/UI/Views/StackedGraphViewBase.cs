using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Fennoro.Components.Graphing;

namespace DisplayLog.UI.Views
{
    /// <summary>
    /// Provides an implementation of <see cref="IStackedGraphView"/>.
    /// </summary>
    public abstract class StackedGraphViewBase : IXDAREN.PJDKPLLKNMHGBFDLPODMPMMNGCEALEGEIIDE, IStackedGraphView, IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD
    {
        #region Fields

        /// <summary>
        /// The stacked line graph used in the view.
        /// </summary>
        protected readonly StackedLineGraph stackedLineGraph;

        /// <summary>
        /// Object that attaches the context menu and click handling to the graph.
        /// </summary>
        private readonly IXDAREN.OEPDLMKJNCNNMBNCEMLCLPGOAOHCMGCGNLHK graphInteraction;

        /// <summary>
        /// Height in pixels reserved for the clipping bar.
        /// </summary>
        protected const int ClippingBarHeight = 8;

        private bool graphIsVisible;

        #endregion

        #region Function: StackedGraphViewBase

        /// <summary>
        /// Constructs an instance of a <see cref="StackedGraphViewBase"/>
        /// object.
        /// </summary>
        public StackedGraphViewBase()
        {
            // The graph starts hidden; visibility is driven by GraphIsVisible, and the event
            // handlers below ignore changes while it is false.
            stackedLineGraph = new StackedLineGraph { Visible = false };
            graphInteraction = new IXDAREN.OEPDLMKJNCNNMBNCEMLCLPGOAOHCMGCGNLHK();
            stackedLineGraph.MinSizeChanged += Graph_MinSizeChanged;
            stackedLineGraph.OrientationChanged += Graph_OrientationChanged;
            stackedLineGraph.MarginChanged += Graph_MarginChanged;
            SuspendLayout();
            Controls.Add(stackedLineGraph);
            ResumeLayout(false);
        }

        #endregion

        #region Function: Graph_OrientationChanged

        /// <summary>
        /// Handles the OrientationChanged event of the stackedLineGraph
        /// control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event
        /// data.</param>
        private void Graph_OrientationChanged(object sender, EventArgs e)
        {
            if (graphIsVisible)
            {
                // Relayout only when no right-hand Y-axis is shown; the orientation change alone
                // then decides the desired size.
                if (!stackedLineGraph.Cast<MELTALIO.IXYGraph>().Any(silg => silg.AltYAxis.Visible))
                {
                    UpdateAltYAxisLayout();
                }
            }
        }

        #endregion

        #region Function: Graph_MarginChanged

        /// <summary>
        /// Handles the MarginChanged event of the stackedLineGraph
        /// control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event
        /// data.</param>
        private void Graph_MarginChanged(object sender, EventArgs e)
        {
            // Margin changes matter only with a vertical X-axis, because with a horizontal X-axis
            // the font-based width is not tied to the right-hand axis in the same way.
            if (graphIsVisible && stackedLineGraph.XAxisVertical)
            {
                if (!stackedLineGraph.Cast<MELTALIO.IXYGraph>().Any(silg => silg.AltYAxis.Visible))
                {
                    UpdateAltYAxisLayout();
                }
            }
        }

        #endregion

        #region Function: GetDesiredMarginWidth

        /// <summary>
        /// Gets the desired margin width of the control, given the font, the margin
        /// setting and the orientation of the X-axis.
        /// </summary>
        protected int GetDesiredMarginWidth()
        {
            if (stackedLineGraph.XAxisVertical == false)
            {
                // Account for a right-hand Y-axis.
                if (stackedLineGraph.Cast<MELTALIO.IXYGraph>().Any(silg => silg.AltYAxis.Visible))
                {
                    // A visible right-hand Y-axis with a horizontal X-axis takes a fixed width,
                    // whatever the font or log scale.
                    return 16;
                }
            }

            // Logarithmic graphs use a fixed width instead of the font-based calculation below.
            if (stackedLineGraph.Logarithmic)
            {
                return 14;
            }

            using (Graphics graphics = CreateGraphics())
            {
                // Converts the font height from points to pixels (DpiY / 72) scaled by the margin
                // setting, then halves it and adds one. For example, a margin of 1 with 10 and 96
                // DPI gives round(13.33) / 2 + 1 = 7.
                return (int)Math.Round(stackedLineGraph.Margin * BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(graphics, stackedLineGraph.Font) * graphics.DpiY / 72F) / 2 + 1;
            }
        }

        #endregion

        #region Property: Graph

        /// <summary>
        /// Gets the graph control.
        /// </summary>
        public IStackedLineGraphControl Graph
        {
            get { return stackedLineGraph; }
        }

        #endregion

        #region Function: Graph_MinSizeChanged

        /// <summary>
        /// Handles the MinSizeChanged event of the stackedLineGraph
        /// control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void Graph_MinSizeChanged(object sender, EventArgs e)
        {
            // While the graph is hidden its minimum size does not count toward the view's desired
            // size, so no notification is raised.
            if (graphIsVisible)
            {
                OnDesiredMinSizeChanged();
            }
        }

        #endregion

        #region Function: AttachGraphHandlers

        /// <summary>
        /// Attaches the context menu and click handlers to the graph.
        /// </summary>
        /// <param name="graphContextMenuHandler">The handler method that will be invoked
        /// when the context menu of the graph is requested.</param>
        /// <param name="graphClickedHandler">The method that will be called when a click
        /// occurs on the graph.</param>
        protected void AttachGraphHandlers(Func<MELTALIO.IGraphContext, IEnumerable<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>> graphContextMenuHandler, Func<MELTALIO.IGraphContext, bool> graphClickedHandler)
        {
            graphInteraction.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(stackedLineGraph, graphContextMenuHandler, graphClickedHandler);
        }

        #endregion

        #region Function: SwitchElevation

        /// <summary>
        /// The elevation box changed: every pane goes into or out of elevation mode, and only when
        /// it is turned on is the recalculation (the given ElevationButtonClicked) raised; the
        /// stack is scaled after both, to the model lengths the recalculation has just asked for.
        /// </summary>
        protected void SwitchElevation(bool on, EventHandler elevationButtonClicked)
        {
            foreach (SingleLineGraph pane in stackedLineGraph)
            {
                pane.ElevationAdjuster(on);
            }
            if (on && elevationButtonClicked != null)
            {
                elevationButtonClicked(this, EventArgs.Empty);
            }
            stackedLineGraph.AutoScale();
        }

        #endregion

        #region Properties: GraphIsVisible

        /// <summary>
        /// Gets or sets a value indicating whether the graph is visible.
        /// </summary>
        public bool GraphIsVisible
        {
            get
            {
                return graphIsVisible;
            }

            set
            {
                // Returning early on an unchanged value keeps the min-size, layout and change
                // notifications from firing again.
                if (value == graphIsVisible)
                {
                    return;
                }

                graphIsVisible = value;
                // The desired size is recomputed before layout so that PerformLayout works with
                // the new minimum size, and listeners are told only after layout has finished.
                OnDesiredMinSizeChanged();
                PerformLayout();
                OnGraphIsVisibleChanged();
            }
        }

        #endregion

        #region Event: GraphIsVisibleChanged

        /// <summary>
        /// Occurs when the visibility of the graph has changed.
        /// </summary>
        public event EventHandler GraphIsVisibleChanged;

        /// <summary>
        /// Raises the <see cref="E:GraphIsVisibleChanged" /> event.
        /// </summary>
        protected virtual void OnGraphIsVisibleChanged()
        {
            GraphIsVisibleChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Function: UpdateAltYAxisLayout

        /// <summary>
        /// Performs the layout work that occurs when a setting affecting the right-hand
        /// Y-axis changes.
        /// </summary>
        private void UpdateAltYAxisLayout()
        {
            // The min-size notification comes before layout for the same reason as in
            // GraphIsVisible.
            OnDesiredMinSizeChanged();
            PerformLayout();
        }

        #endregion
    }
}
