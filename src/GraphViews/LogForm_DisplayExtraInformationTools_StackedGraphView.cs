using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using CommandFramework;

using GraphModel;

using Fennoro.Apps.DisplayLog.UI.MVPForms;

using Fennoro.Components.Graphing;

using UiControls;

namespace GraphViews
{
    /// <summary>
    /// Represents a view that displays stacked graph data.
    /// </summary>
    public class LogForm_DisplayExtraInformationTools_StackedGraphView : GraphViewBase, IGraphView, IResizableView, IStackedGraphView, IDisposable, ViewContracts.IViewPart
    {
        /// <summary>
        /// Stays hidden until the graph is shown. Its checked state decides whether every line
        /// graph gets raised.
        /// </summary>
        private readonly CheckBox elevationCheckBox;
        private readonly Button elevationRefreshButton;
        private Button showGraphButton;
        private FlatButton addGraphButton;
        private Button refreshButton;
        private readonly CommandManager commandManager;
        private ObservableCollection<IFrameworkCommand> addGraphCommands;
        private bool isInitialized;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogForm_DisplayExtraInformationTools_StackedGraphView"/> class.
        /// </summary>
        /// <param name="commandManager">The <see cref="CommandManager"/> that binds the commands to the controls of this view.</param>
        /// <exception cref="System.ArgumentNullException">
        /// <paramref name="commandManager"/> is <b>null</b>.
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LogForm_DisplayExtraInformationTools_StackedGraphView(CommandManager commandManager)
        {
            // All child controls are created before the null check, so they exist even when the
            // constructor throws.
            elevationCheckBox = new CheckBox()
            {
                Text = "Darstellungsfehler beheben",
                Visible = false
            };

            showGraphButton = new Button()
            {
                Visible = true
            };

            addGraphButton = new FlatButton()
            {
                Text = "Gesamtanzeige",
                Visible = false,
                TextAlign = ContentAlignment.MiddleLeft
            };

            refreshButton = new Button()
            {
                Visible = false
            };

            elevationRefreshButton = new Button()
            {
                Text = "Graph aktualisieren",
                Visible = false
            };

            addGraphCommands = new ObservableCollection<IFrameworkCommand>();

            if (commandManager == null)
            {
                throw new ArgumentNullException();
            }

            this.commandManager = commandManager;

            // Fixed text, so the size can be taken from PreferredSize now. The other buttons get
            // their text from a command binding and are sized later, in Initialize.
            elevationCheckBox.Size = elevationCheckBox.PreferredSize;
            addGraphButton.Size = addGraphButton.PreferredSize;

            // Every change to the command list rebuilds the add-graph context menu.
            addGraphCommands.CollectionChanged += AddGraphCommands_CollectionChanged;

            elevationCheckBox.CheckedChanged += ElevationCheckBox_CheckedChanged;

            elevationRefreshButton.Size = elevationRefreshButton.PreferredSize;
            elevationRefreshButton.Click += ElevationRefreshButton_Click;

            // Layout is suspended while the controls are added. ResumeLayout(false) skips the
            // immediate layout, because nothing can be placed before Initialize creates the graph.
            SuspendLayout();
            Controls.AddRange(new Control[]
            {
                showGraphButton,
                addGraphButton,
                refreshButton,
                elevationCheckBox,
                elevationRefreshButton
            });
            ResumeLayout(false);
        }

        #region IStackedGraphView Members

        /// <summary>
        /// Initializes the view and its graph.
        /// </summary>
        /// <param name="graphCreationMethod">A method that creates the graph to display.</param>
        /// <param name="showGraphCommand">The command that shows the stacked graph.</param>
        /// <param name="refreshCommand">The command that refreshes the stacked graph.</param>
        /// <returns>This instance.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IGraphView Initialize(Func<GraphContext, IEnumerable<GraphDataItem>> graphCreationMethod, IFrameworkCommand showGraphCommand, IFrameworkCommand refreshCommand)
        {
            // Initialize may run only once. A second call throws before anything is rebound.
            if (isInitialized)
            {
                throw new InvalidOperationException();
            }

            if (showGraphCommand == null || refreshCommand == null)
            {
                throw new ArgumentNullException();
            }

            // Set before CreateGraph so the graph is created in overlay mode.
            Graph.IsOverlayGraph = true;

            CreateGraph(graphCreationMethod, null);

            // Set only after CreateGraph returns. If creation throws, the view stays uninitialized
            // and Initialize can be called again.
            isInitialized = true;

            // The button is measured only after binding, since its text comes from the bound
            // command.
            commandManager.BindCommand(showGraphButton, showGraphCommand);
            showGraphButton.Size = showGraphButton.PreferredSize;

            commandManager.BindCommand(refreshButton, refreshCommand);
            refreshButton.Size = refreshButton.PreferredSize;

            // Forces a layout now that the graph and button sizes exist.
            PerformLayout();
            return this;
        }

        #region AddGraphCommands

        /// <summary>
        /// Gets the commands that are added to this view's graph.
        /// </summary>
        /// <value>The commands that are added to this view's graph.</value>
        public IList<IFrameworkCommand> AddGraphCommands
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The live collection is returned. Callers change the menu by changing this list,
                // which raises CollectionChanged.
                return addGraphCommands;
            }
        }

        #endregion

        #endregion

        #region Overrides

        #region DesiredMinSize

        /// <summary>
        /// See <see cref="GraphViewBase.DesiredMinSize"/>.
        /// </summary>
        /// <value>See <see cref="GraphViewBase.DesiredMinSize"/>.</value>
        public override System.Drawing.Size DesiredMinSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Without a visible graph only the centred show button is needed, with a 16 px
                // margin on each side.
                if (!GraphIsVisible)
                {
                    return new Size(showGraphButton.Width + 32, showGraphButton.Height + 32);
                }

                /* This is the magic number that represents that's needed to "release" space within 
                 * the graph panel, so that the "Gesamtanzeige" and "Graph aktualisieren" buttons can
                 * be drawn. */
                int needRoom = GetNeededRoom();

                var desiredMinSize = new Size(0, 0);
                SizeF graphMinSize;
                using (var g = CreateGraphics())
                {
                    graphMinSize = StackedGraph.GetMinSize(g);
                }
                // Width is the larger of the graph's own minimum and the button row. Example:
                // needRoom 4 with button widths 80, 90 and 100 gives 2*4 + 16 + 270 = 294. The 16
                // covers the two 8 px gaps set in OnLayout.
                desiredMinSize.Width = Math.Max(
                                                (int)Math.Ceiling(graphMinSize.Width),
                                                2 * needRoom + 16 + refreshButton.Width + showGraphButton.Width + addGraphButton.Width
                                                );
                // Height is the graph's minimum plus one button row plus needRoom.
                desiredMinSize.Height = (int)Math.Ceiling(graphMinSize.Height) + showGraphButton.Height + needRoom;
                return desiredMinSize;
            }
        }

        #endregion

        #region OnLayout

        /// <summary>
        /// See <see cref="Control.OnLayout"/>.
        /// </summary>
        /// <param name="levent">The event's data.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLayout(System.Windows.Forms.LayoutEventArgs levent)
        {
            // Before Initialize has created the graph there is nothing to place.
            if (StackedGraph == null)
            {
                base.OnLayout(levent);
                return;
            }
            if (!GraphIsVisible)
            {
                refreshButton.Visible = false;
                showGraphButton.Visible = true;
                // Centres the show button in the panel.
                showGraphButton.Location = new Point((this.Width - showGraphButton.Width) / 2, (this.Height - showGraphButton.Height) / 2);
                addGraphButton.Visible = false;
                StackedGraph.Visible = false;
                elevationCheckBox.Visible = false;
                // Unchecking raises CheckedChanged, so hiding the graph also un-raises all lines
                // and fires ElevationCheckedChanged.
                elevationCheckBox.Checked = false;
                elevationRefreshButton.Visible = false;
            }
            else
            {
                /* This is the magic number that represents that's needed to "release" space within 
                 * the graph panel, so that the "Gesamtanzeige" and "Graph aktualisieren" buttons can
                 * be drawn. */
                int needRoom = GetNeededRoom();

                // Buttons are laid out right to left, starting from the bottom-right corner.
                // Refresh sits needRoom from the right edge and 2 * needRoom above the bottom.
                // Each further button is 8 px left of the previous one on the same row.
                refreshButton.Location = new Point(
                    this.Width - needRoom - refreshButton.Width,
                    this.Height - 2 * needRoom - refreshButton.Height);
                addGraphButton.Location = new Point(
                    refreshButton.Left - 8 - addGraphButton.Width,
                    refreshButton.Top);
                showGraphButton.Location = new Point(
                    addGraphButton.Left - 8 - showGraphButton.Width,
                    addGraphButton.Top);

                StackedGraph.Location = new Point(0, 0);
                // The graph fills the width and ends 1 px above the button row.
                StackedGraph.Size = new Size(this.Width, refreshButton.Top - 1);
                // The checkbox is vertically centred on the button row, with its refresh button
                // just below it.
                elevationCheckBox.Location = new Point(
                    needRoom,
                    (refreshButton.Height - elevationCheckBox.Height) / 2 + refreshButton.Top);
                elevationRefreshButton.Location = new Point(
                    elevationCheckBox.Left,
                    elevationCheckBox.Bottom);

                refreshButton.Visible = true;
                addGraphButton.Visible = true;
                showGraphButton.Visible = true;
                StackedGraph.Visible = true;
                // The elevation refresh button is not shown here. Its visibility follows the
                // checkbox state in OnElevationCheckedChanged.
                elevationCheckBox.Visible = true;
            }
            base.OnLayout(levent);
        }

        #endregion

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddGraphCommands_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (AddGraphCommands.Count == 0 && addGraphButton.ContextMenuStrip == null)
            {
                return;
            }
            if (addGraphButton.ContextMenuStrip == null)
            {
                addGraphButton.ContextMenuStrip = new ContextMenuStrip();
            }
            // Existing menu items are reused by position. Surplus items at the end are unbound
            // before removal so the command manager drops them.
            var col = addGraphButton.ContextMenuStrip.Items;

            /* Remove ToolStripItems that don't have a correponding FrameworkCommand anymore */
            while (col.Count > AddGraphCommands.Count)
            {
                commandManager.UnbindCommand(col[col.Count - 1]);
                col.RemoveAt(col.Count - 1);
            }
            for (int i = 0; i < AddGraphCommands.Count; i++)
            {
                if (i < col.Count)
                {
                    // An item at an existing index is rebound to the command now at that index.
                    CommandMenuItems.CreateMenuItemForCommand<ToolStripMenuItem>((ToolStripMenuItem)col[i], commandManager, AddGraphCommands[i]);
                    continue;
                }
                // Commands past the current item count get a new menu item appended.
                CommandMenuItems.AddToCollection<ToolStripMenuItem>(CommandMenuItems.CreateMenuItemForCommand<ToolStripMenuItem>(new ToolStripMenuItem(), commandManager, AddGraphCommands[i]), col);
            }
        }

        #region ElevationCheckedChanged

        /// <summary>
        /// Occurs after the checked state of the elevation checkbox has changed.
        /// </summary>
        public event EventHandler ElevationCheckedChanged;

        /// <summary>
        /// Raises the <see cref="ElevationCheckedChanged"/> event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnElevationCheckedChanged()
        {
            if(ElevationCheckedChanged != null)
            {
                ElevationCheckedChanged(this, EventArgs.Empty);
            }

            // Must be set before PerformClick below. Button.PerformClick does nothing unless the
            // button can be selected, which needs it to be visible.
            elevationRefreshButton.Visible = elevationCheckBox.Checked && elevationCheckBox.Visible;

            /* Now go through all SingleLineGraphs and either elevate or unelevate their pen */
            foreach (var slg in StackedGraph)
            {
                ((SingleLineGraph)slg).ElevationAdjuster(elevationCheckBox.Checked);
            }

            /* If the user has only now changed the checkbox, call the refresh command so 
             * that changes become visible */
            if (elevationCheckBox.Checked)
            {
                // Raises ElevationButtonClicked only when the box becomes checked. Unchecking
                // changes the lines without that event.
                elevationRefreshButton.PerformClick();
            }

        }

        #endregion

        #region ElevationRefreshButtonClicked

        /// <summary>
        /// Occurs after the user has clicked the "Refresh Graph" button.
        /// </summary>
        public event EventHandler ElevationButtonClicked;

        /// <summary>
        /// Raises the <see cref="ElevationButtonClicked"/> event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnElevationButtonClicked()
        {
            if(ElevationButtonClicked != null)
            {
                ElevationButtonClicked(this, EventArgs.Empty);
            }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ElevationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            /* Pass on to the virtual method OnElevationCheckedChanged */
            OnElevationCheckedChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ElevationRefreshButton_Click(object sender, EventArgs e)
        {
            /* Call the virtual method OnElevationButtonClicked */
            OnElevationButtonClicked();
        }

    }
}
