/*
 * Builds a Windows Forms view that shows a stacked graph above a bottom row holding a log-name
 * label, three command buttons and an elevation check box with a reset button beneath it. The
 * constructor creates every child control hidden, and Initialize must then run once: it sets up
 * the graphs, binds the fixed commands and registers the view as an application-wide message
 * filter. Later changes to ViewCommands rebind the graphs button, either straight to one command
 * or to a context menu. OnLayout positions and shows the controls only once a graph control exists
 * and is visible. Arrow-key presses and application-wide key releases go to handlers supplied
 * through InitArrowCommands.
 */
using System.Linq;
using System.Windows.Forms;

namespace Fennoro.Apps.DisplayLog.UI.MVPForms {
    public
    class StackedGraphView: GraphViewBase, IStackedGraphView, IElevationModeView, LogPresenter.IView, IMessageFilter {
        /// <summary>
        /// Set by Initialize and never cleared, so a second call to Initialize throws.
        /// </summary>
        private bool initialized;
        private readonly System.Windows.Forms.CheckBox elevationCheckBox;
        private readonly System.Windows.Forms.Button resetLimitsButton;
        private System.Windows.Forms.Button rightButton;
        private CustomControls.MenuButton leftButton;
        private CustomControls.MenuButton graphsButton;
        private System.Windows.Forms.Label logNameLabel;
        /// <summary>
        /// Live list exposed through ViewCommands; every change raises
        /// OnViewCommandsCollectionChanged, which rebinds the graphs button.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<Commanding.ViewCommand> viewCommands;
        private readonly Commanding.CommandBinder commandBinder;
        /// <summary>
        /// Both handlers stay null until InitArrowCommands runs, and while null, arrow keys fall
        /// through to normal processing.
        /// </summary>
        private System.Func<System.Windows.Forms.Keys, bool> processArrowKeyDownHandler;
        private System.Func<System.Windows.Forms.Keys, bool> processArrowKeyUpHandler;
        private string logName;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public
        StackedGraphView(Commanding.CommandBinder binder) {
            Instrumentation.MethodTracer.Enter();
            // All six child controls start hidden and stay hidden until OnLayout finds a visible
            // graph.
            elevationCheckBox = new System.Windows.Forms.CheckBox() { Text = EmbeddedStrings.StringTable.Get(44090), Visible = false };
            resetLimitsButton = new System.Windows.Forms.Button() { Text = EmbeddedStrings.StringTable.Get(44134), Visible = false };
            rightButton = new System.Windows.Forms.Button() { Visible = false };
            leftButton = new CustomControls.MenuButton() { Visible = false, Text = EmbeddedStrings.StringTable.Get(44178) };
            graphsButton = new CustomControls.MenuButton() { Visible = false, Text = EmbeddedStrings.StringTable.Get(44194) };
            logNameLabel = new System.Windows.Forms.Label() { Visible = false };
            viewCommands = new System.Collections.ObjectModel.ObservableCollection<Commanding.ViewCommand>();
            if (binder == null) {
                throw new System.ArgumentNullException();
            }
            commandBinder = binder;
            // Buttons are sized to their text here because OnLayout places them by their current
            // Width and Height.
            leftButton.Size = leftButton.PreferredSize;
            graphsButton.Size = graphsButton.PreferredSize;
            elevationCheckBox.Size = elevationCheckBox.PreferredSize;
            elevationCheckBox.CheckedChanged += OnElevationCheckBoxCheckedChanged;
            resetLimitsButton.Size = resetLimitsButton.PreferredSize;
            resetLimitsButton.Click += OnResetLimitsButtonClick;
            viewCommands.CollectionChanged += OnViewCommandsCollectionChanged;
            // Layout is suspended while the controls are added, so only one layout pass runs, at
            // PerformLayout below.
            this.SuspendLayout();
            Controls.AddRange(
                new Control[]
                {
                    logNameLabel,
                    rightButton,
                    leftButton,
                    graphsButton,
                    elevationCheckBox,
                    resetLimitsButton
                });
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public
        void Initialize(System.Func<StackedGraph.GraphEntry, System.Collections.Generic.IEnumerable<Commanding.ContextMenuEntry>> gcmh, System.Func<StackedGraph.GraphEntry, bool> gch, Commanding.ViewCommand rightCommand, Commanding.ViewCommand firstLeftCommand, Commanding.ViewCommand secondLeftCommand) {
            // Initialize may only be called once.
            if (initialized) {
                throw new System.InvalidOperationException();
            }
            if (rightCommand == null || firstLeftCommand == null || secondLeftCommand == null) {
                throw new System.ArgumentNullException();
            }
            // The graphs are set up before the flag is set, so an exception from InitializeGraphs
            // leaves Initialize callable again.
            InitializeGraphs(gcmh, gch);
            initialized = true;
            // Watch key messages for the whole application.
            System.Windows.Forms.Application.AddMessageFilter((IMessageFilter) this);
            commandBinder.Bind(rightButton, rightCommand);
            rightButton.Size = rightButton.PreferredSize;
            leftButton.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            leftButton.ContextMenuStrip.Items.AddRange(
                new ToolStripItem[]
                {
                    Commanding.CommandBinderExtensions.BindItem<ToolStripMenuItem>(
                        new ToolStripMenuItem(), commandBinder, firstLeftCommand),
                    Commanding.CommandBinderExtensions.BindItem<ToolStripMenuItem>(
                        new ToolStripMenuItem(), commandBinder, secondLeftCommand)
                });
            // Binding commands changes button sizes, so listeners are told the minimum size
            // changed, and the controls are laid out again.
            OnDesiredMinSizeChanged();
            this.PerformLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public
        void InitArrowCommands(System.Func<System.Windows.Forms.Keys, bool> processArrowKeyDown, System.Func<System.Windows.Forms.Keys, bool> processArrowKeyUp) {
            processArrowKeyDownHandler = processArrowKeyDown;
            processArrowKeyUpHandler = processArrowKeyUp;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override
        bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData) {
            // Only plain arrows and Shift or Control with Up or Down are offered to the handler;
            // other combinations, such as Shift+Left, go straight to the base class.
            switch (keyData) {
              case System.Windows.Forms.Keys.Left:
              case System.Windows.Forms.Keys.Right:
              case System.Windows.Forms.Keys.Down:
              case System.Windows.Forms.Keys.Up:
              case System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Down:
              case System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Up:
              case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down:
              case System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up:
                // Arrow keys go to the key-down handler first.
                if (processArrowKeyDownHandler != null && processArrowKeyDownHandler(keyData)) {
                    return true;
                }
                break;
              default:
                break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override
        void OnKeyUp(System.Windows.Forms.KeyEventArgs e) {
            // Also called from PreFilterMessage for every key release in the application;
            // base.OnKeyUp is not called, so KeyUp subscribers on this control get no event.
            if (processArrowKeyUpHandler != null) {
                processArrowKeyUpHandler(e.KeyData);
            }
        }

        public string LogName {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return logName;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                logName = value;
                // Update the title label and resize it to fit.
                logNameLabel.Text = string.Format("Log Name: {0}", (object) logName);
                logNameLabel.Size = logNameLabel.PreferredSize;
                this.PerformLayout();
            }
        }

        public System.Collections.Generic.IList<Commanding.ViewCommand> ViewCommands {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // The live collection is returned, so callers add and remove commands directly,
                // and each change updates the graphs button right away.
                return viewCommands;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override
        void Dispose(bool disposing) {
            // Remove self as a message filter.
            System.Windows.Forms.Application.RemoveMessageFilter((IMessageFilter) this);
            base.Dispose(disposing);
        }

        public override System.Drawing.Size DesiredMinSize {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // With no graph shown, only room for the left button plus 32 pixels each way is
                // asked for.
                if (!GraphIsVisible) {
                    return new System.Drawing.Size(leftButton.Width + 32, leftButton.Height + 32);
                }
                int margin = GetGraphMargin();
                System.Drawing.SizeF graphMinSize, labelSize;
                using (System.Drawing.Graphics graphics = this.CreateGraphics()) {
                    graphMinSize = GraphControl.GetMinSize(graphics);
                    // The label width is measured for a fixed sample name, so the minimum size
                    // does not depend on the log name actually shown.
                    labelSize = graphics.MeasureString("Log Name: 12345678901234", logNameLabel.Font);
                }
                // Width of the controls that must fit on the bottom row.
                int bottomRowWidth = (int) System.Math.Ceiling((double) labelSize.Width) + 3 * margin + 16 + rightButton.Width + leftButton.Width + graphsButton.Width;
                // Width is the larger of the graph's minimum and the bottom row; height is the
                // graph's minimum plus one button row and one margin.
                return new System.Drawing.Size(
                    System.Math.Max((int) System.Math.Ceiling((double) graphMinSize.Width), bottomRowWidth),
                    (int) System.Math.Ceiling((double) graphMinSize.Height) + leftButton.Height + margin);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private
        void OnViewCommandsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            // With no commands, nothing is unbound, so the button keeps whatever binding it last
            // had.
            if (viewCommands.Count == 0) {
                /* No commands to bind to the view, so drop the change. */
                return;
            }
            bool layoutChanged = false;
            if (1 == viewCommands.Count) {
                /*
                 * Special case when transitioning to one item,
                 * don't use context menu strip.
                 */
                if (graphsButton.ContextMenuStrip != null) {
                    // Menu items are unbound before the strip is dropped, so the binder no longer
                    // updates items that are gone.
                    foreach (System.Windows.Forms.ToolStripItem item in graphsButton.ContextMenuStrip.Items) {
                        commandBinder.Unbind(item);
                    }
                    graphsButton.ContextMenuStrip = null;
                }
                commandBinder.Bind(graphsButton, viewCommands[0]);
                graphsButton.Size = graphsButton.PreferredSize;
                layoutChanged = true;
            } else {
                System.Windows.Forms.ToolStripItemCollection items;
                // The move from one command to several rebuilds the whole menu from the list, so
                // the command just added is included without applying the Add event.
                if (graphsButton.ContextMenuStrip == null) {
                    /* Create a new Context Menu Strip. */
                    if (graphsButton.Tag != null) {
                        // Unbind the single item from the button.
                        commandBinder.Unbind(graphsButton);
                    }
                    // Enabled is forced on because the button now only opens the menu, whatever
                    // state it had while bound to one command.
                    graphsButton.Enabled = true;
                    graphsButton.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
                    items = graphsButton.ContextMenuStrip.Items;
                    foreach (System.Windows.Forms.ToolStripMenuItem menuItem in viewCommands.Select(CreateContextMenuItem)) {
                        items.Add(menuItem);
                    }
                    graphsButton.Text = "Graphs";
                    graphsButton.Size = graphsButton.PreferredSize;
                    layoutChanged = true;
                } else {
                    /* Handle CRUD operations */
                    items = graphsButton.ContextMenuStrip.Items;
                    // Add and Remove update the menu one item at a time at the event's index,
                    // which keeps menu order equal to list order; Replace, Move and Reset rebuild
                    // it.
                    switch (e.Action) {
                      case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        // Only the command at NewStartingIndex is inserted, which matches a
                        // single-item Add, such as a call to Add or Insert on the list.
                        graphsButton.ContextMenuStrip.Items.Insert(e.NewStartingIndex, Commanding.CommandBinderExtensions.BindItem<ToolStripMenuItem>(
                            new ToolStripMenuItem(), commandBinder, viewCommands[e.NewStartingIndex]));
                        break;
                      case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                        // Unbinding must come before RemoveAt, because afterwards that index
                        // refers to the next item.
                        commandBinder.Unbind(items[e.OldStartingIndex]);
                        graphsButton.ContextMenuStrip.Items.RemoveAt(e.OldStartingIndex);
                        break;
                      default:
                        /* Just reset items. */
                        foreach (ToolStripItem item in items) {
                            commandBinder.Unbind(item);
                        }
                        items.Clear();
                        foreach (System.Windows.Forms.ToolStripMenuItem menuItem in viewCommands.Select(CreateReplacementMenuItem)) {
                            items.Add(menuItem);
                        }
                        break;
                    }
                }
            }

            // Only a change between a single command and a menu alters the button's size; plain
            // menu edits skip this relayout.
            if (layoutChanged) {
                OnDesiredMinSizeChanged();
                this.PerformLayout();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnLayout(System.Windows.Forms.LayoutEventArgs levent) {
            // GraphControl is still null during the constructor's PerformLayout, so nothing can be
            // placed yet.
            if (GraphControl == null) {
                // Early out for the initial constructor call.
                base.OnLayout(levent);
                return;
            }
            if (!GraphIsVisible) {
                rightButton.Visible = false;
                leftButton.Visible = false;
                logNameLabel.Visible = false;
                graphsButton.Visible = false;
                GraphControl.Visible = false;
                elevationCheckBox.Visible = false;
            } else {
                int margin = GetGraphMargin();
                // Graphs button is placed in the bottom right.
                graphsButton.Location = new System.Drawing.Point((this.Width - margin) - graphsButton.Width, (this.Height - margin*2) - graphsButton.Height);
                // The left and right buttons line up leftwards from the graphs button with 8-pixel
                // gaps; a left button 75 wide then sits at x = 535 - 8 - 75 = 452.
                leftButton.Location = new System.Drawing.Point((graphsButton.Left - 8) - leftButton.Width, graphsButton.Top);
                rightButton.Location = new System.Drawing.Point((leftButton.Left - 8) - rightButton.Width, leftButton.Top);
                // The label is centred vertically on the button row by halving the height
                // difference.
                logNameLabel.Location = new System.Drawing.Point(margin, graphsButton.Top + ((graphsButton.Height -
                                                                                              logNameLabel.Height)/2));
                GraphControl.Location = new System.Drawing.Point(0, 0);
                // The graph fills the full width and stops one pixel above the button row, so its
                // height follows the window's height.
                GraphControl.Size = new System.Drawing.Size(width: this.Width, height: graphsButton.Top - 1);
                // The check box sits 16 pixels right of the label, and the reset button goes
                // directly beneath it.
                elevationCheckBox.Location = new System.Drawing.Point((logNameLabel.Right + 8) + 8, logNameLabel.Top);
                resetLimitsButton.Location = new System.Drawing.Point(elevationCheckBox.Left, elevationCheckBox.Bottom);
                elevationCheckBox.Visible = true;
                graphsButton.Visible = true;
                leftButton.Visible = true;
                rightButton.Visible = true;
                logNameLabel.Visible = true;
                GraphControl.Visible = true;
            }
            base.OnLayout(levent);
        }

        public event System.EventHandler ElevationModeChanged;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void OnElevationModeChanged() {
            if (ElevationModeChanged != null) {
                ElevationModeChanged((object) this, System.EventArgs.Empty);
            }
        }

        public event System.EventHandler ElevationButtonClicked;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void OnElevationButtonClicked() {
            if (ElevationButtonClicked != null) {
                ElevationButtonClicked((object) this, System.EventArgs.Empty);
            }
        }

        public event System.EventHandler ElevationCheckedChanged;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void OnElevationCheckedChanged() {
            // Switch every graph in the collection into or out of elevation mode.
            foreach (StackedGraph.GraphPane pane in Graph) {
                ((Fennoro.Components.Graphing.SingleLineGraph)(object) pane).ElevationAdjuster(elevationCheckBox.Checked);
            }
            if (ElevationCheckedChanged != null) {
                ElevationCheckedChanged((object) this, System.EventArgs.Empty);
            }
            // The reset button is shown only while elevation is on and the check box itself is
            // visible.
            resetLimitsButton.Visible = elevationCheckBox.Checked && elevationCheckBox.Visible;
            GraphControl.ElevationMode = elevationCheckBox.Checked;
            // Autoscale runs after the graph control's mode changes, so the scale is recomputed
            // for the new mode before ElevationModeChanged is raised.
            Graph.AutoScale();
            OnElevationModeChanged();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public
        bool PreFilterMessage(ref System.Windows.Forms.Message m) {
            // WM_KEYUP
            if (m.Msg == 0x101) {
                // WParam holds only the virtual-key code, so KeyData here never carries Shift or
                // Control bits.
                OnKeyUp(new System.Windows.Forms.KeyEventArgs((System.Windows.Forms.Keys) (int) m.WParam));
            }
            // Returning false lets every message, key releases included, carry on to its normal
            // target.
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnElevationCheckBoxCheckedChanged(object sender, System.EventArgs e)
            => OnElevationCheckedChanged();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnResetLimitsButtonClick(object sender, System.EventArgs e)
            => OnElevationButtonClicked();

        /// <summary>
        /// Used when the menu is built for the first time; each item is bound so the binder keeps
        /// it in step with its command.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Windows.Forms.ToolStripMenuItem CreateContextMenuItem(Commanding.ViewCommand command)
            => Commanding.CommandBinderExtensions.
                BindItem<System.Windows.Forms.ToolStripMenuItem>(new System.Windows.Forms.ToolStripMenuItem(), commandBinder, command);

        /// <summary>
        /// Used when a Reset or other bulk change rebuilds the menu after the old items were
        /// unbound.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Windows.Forms.ToolStripMenuItem CreateReplacementMenuItem(Commanding.ViewCommand command)
            => Commanding.CommandBinderExtensions.
                BindItem<System.Windows.Forms.ToolStripMenuItem>(new System.Windows.Forms.ToolStripMenuItem(), commandBinder, command);
    }
}
