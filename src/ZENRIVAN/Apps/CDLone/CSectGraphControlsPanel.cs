/*
 * A WinForms panel that sits beneath a stack of cross-section graphs and gives a presenter two
 * scale pickers, sync/log/elevation checkboxes and three buttons. User changes are re-raised as
 * the panel's own events. The constructor creates every child control hidden, sizes and wires
 * them, and defers layout. Initialize then registers the two icon buttons with the presenter and
 * forces a size re-measure and a layout pass, so it must run before the panel is shown. OnLayout
 * shows either only a centered elevation button or the full two-row control set under GraphStack,
 * depending on GraphIsVisible. Log and elevation changes are also pushed straight into each graph
 * in GraphStack.
 */
namespace ZENRIVAN.Apps.CDLone
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Fennoro.Apps.DisplayLog.UI.MVPForms;
    using Fennoro.Components.Graphing;

    /// <summary>Panel that hosts the controls associated with cross section graphs.</summary>
    public class CSectGraphControlsPanel : GraphControlsPanelBase, IGraphControlsPanel, IGraphView, IStackedGraphView, IDisposable, IMinSizeControl
    {
        private readonly ComboBox PriComboBox;
        private readonly Label PriComboBoxLabel;
        private readonly Label AltComboBoxLabel;
        private readonly ComboBox AltComboBox;
        private readonly CheckBox SyncCheck;
        private readonly CheckBox LogCheck;
        private readonly CheckBox ElevationCheck;
        private readonly Button ElevationButton;
        private readonly Button SettingsButton;
        private readonly Button ExaggerateButton;
        /// <summary>
        /// Presenter passed to the constructor; it cannot be null after construction and is used in
        /// Initialize to register the elevation and settings buttons against their graphs.
        /// </summary>
        private readonly CrossSectGraphPresenter mvpPresenter;

        /// <summary>State the Log checkbox is reset to.</summary>
        public bool AnyCheckedState;

        /// <summary>State the Elevation checkbox is reset to.</summary>
        public bool ElevationCheckState;

        private bool disposed;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="p">The presenter</param>
        public CSectGraphControlsPanel(CrossSectGraphPresenter p)
        {
            // Every control starts hidden; only OnLayout makes them visible, according to
            // GraphIsVisible.
            PriComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };
            PriComboBoxLabel = new Label { Text = "Scale (Y-axis):", Visible = false };

            AltComboBoxLabel = new Label { Text = "Scale (X-axis):", Visible = false };
            AltComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };

            LogCheck = new CheckBox { Text = "Show on Log Axis", Visible = false };
            SyncCheck = new CheckBox { Text = "Synchronize Levels and Stations", Visible = false };
            ElevationCheck = new CheckBox { Text = "Elevation", Visible = false };

            ElevationButton = new Button { Visible = false };
            SettingsButton = new Button { Visible = false };

            ExaggerateButton = new Button { Text = "Recalc. Eval. Stations", Visible = false };

            // The null check runs after the controls are created but before any event is wired or
            // any child is added, so a null presenter leaves nothing attached.
            if (p == null)
            {
                throw new ArgumentNullException();
            }
            mvpPresenter = p;

            // Adjust size
            AltComboBoxLabel.Size = AltComboBoxLabel.PreferredSize;
            // Combo boxes get only their preferred height here; labels and checkboxes take their
            // full preferred size, which is measured from their text.
            PriComboBox.Height = PriComboBox.PreferredHeight;

            PriComboBoxLabel.Size = PriComboBoxLabel.PreferredSize;
            AltComboBox.Height = AltComboBox.PreferredHeight;

            LogCheck.Size = LogCheck.PreferredSize;
            SyncCheck.Size = SyncCheck.PreferredSize;
            ElevationCheck.Size = ElevationCheck.PreferredSize;

            // The elevation and settings buttons are not sized here; Initialize sizes them after
            // registering them with the presenter.
            ExaggerateButton.Size = ExaggerateButton.PreferredSize;

            // Hook up control events
            ExaggerateButton.Click += new EventHandler((s, e) => OnElevationButtonClicked());
            PriComboBox.SelectedIndexChanged += new EventHandler((s, e) => OnSelectedPriGraphTypeIndexChanged());
            AltComboBox.SelectedIndexChanged += new EventHandler((s, e) => OnSelectedAltGraphTypeIndexChanged());
            SyncCheck.CheckedChanged += new EventHandler((s, e) => OnSyncCheckedChanged());
            LogCheck.CheckedChanged += new EventHandler((s, e) => OnLogCheckedChanged());
            ElevationCheck.CheckedChanged += new EventHandler((s, e) => OnElevationCheckedChanged());

            // ResumeLayout(false) adds the children without running a layout pass; the first real
            // layout comes from PerformLayout in Initialize.
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] { AltComboBoxLabel, PriComboBox, PriComboBoxLabel, AltComboBox, SyncCheck, LogCheck, ElevationCheck, ExaggerateButton, ElevationButton, SettingsButton });
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Initializes the panel with the provided delegates and graphs.
        /// </summary>
        /// <param name="menuHandler">The shared menu handling delegate.</param>
        /// <param name="mainGraph">The main graph.</param>
        /// <param name="detailGraph">The detail graph.</param>
        /// <returns>this</returns>
        public IGraphControlsPanel Initialize(Func<GraphContextMenuRequest, IEnumerable<GraphMenuItem>> menuHandler, GraphBase mainGraph, GraphBase detailGraph)
        {
            Graph.IsCrossSectGraph = true;

            // Set the menu handlers for graphs
            this.SetMenuHandlers(menuHandler, null);

            // Register the buttons with their graphs
            mvpPresenter.AddWinFormsControlForPaintRefresh(ElevationButton, mainGraph);
            // The main graph is paired with the elevation button and the detail graph with the
            // settings button; each button's preferred size is read only after this registration.
            mvpPresenter.AddWinFormsControlForPaintRefresh(SettingsButton, detailGraph);
            ElevationButton.Size = ElevationButton.PreferredSize;
            SettingsButton.Size = SettingsButton.PreferredSize;

            // Forces a re-measure of sizes
            OnDesiredMinSizeChanged();

            this.PerformLayout();

            // Chainable
            return this;
        }

        /// <summary>
        /// <see cref="IStackedGraphView"/>
        /// </summary>
        public IEnumerable<string> PriGraphTypes
        {
            // The cast holds because RepopulateComboBoxFromEnumerable only ever adds strings.
            get { return PriComboBox.Items.Cast<string>(); }
            set { RepopulateComboBoxFromEnumerable(PriComboBox, value); }
        }

        /// <summary>
        /// <see cref="IGraphView"/>
        /// </summary>
        public Int32 SelectedPriGraphTypeIndex
        {
            get { return PriComboBox.SelectedIndex; }
            // Setting the index programmatically raises the ComboBox's SelectedIndexChanged when
            // the value changes, so SelectedPriGraphTypeIndexChanged fires too. -1 clears the
            // selection, and an index beyond the items throws ArgumentOutOfRangeException.
            set { PriComboBox.SelectedIndex = value; }
        }

        public event EventHandler SelectedPriGraphTypeIndexChanged;
        protected virtual void OnSelectedPriGraphTypeIndexChanged()
        {
            if (SelectedPriGraphTypeIndexChanged != null)
            {
                SelectedPriGraphTypeIndexChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// <see cref="IStackedGraphView"/>
        /// </summary>
        public IEnumerable<string> AltGraphTypes
        {
            get { return AltComboBox.Items.Cast<string>(); }
            set { RepopulateComboBoxFromEnumerable(AltComboBox, value); }
        }

        /// <summary>
        /// <see cref="IStackedGraphView"/>
        /// </summary>
        public int SelectedAltGraphTypeIndex
        {
            get { return AltComboBox.SelectedIndex; }
            set { AltComboBox.SelectedIndex = value; }
        }

        public event EventHandler SelectedAltGraphTypeIndexChanged;
        protected virtual void OnSelectedAltGraphTypeIndexChanged()
        {
            if (SelectedAltGraphTypeIndexChanged != null)
            {
                SelectedAltGraphTypeIndexChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// <see cref="IStackedGraphView"/>
        /// </summary>
        public bool SyncChecked
        {
            get { return SyncCheck.Checked; }
            set { SyncCheck.Checked = value; }
        }

        /// <summary>
        /// <see cref="IStackedGraphView"/>
        /// </summary>
        public bool LogChecked
        {
            get { return LogCheck.Checked; }
            // Assigning a different value raises CheckedChanged, so subscribers are notified and
            // every graph is switched, just as for a user click.
            set { LogCheck.Checked = value; }
        }

        public event EventHandler SyncCheckedChanged;
        protected virtual void OnSyncCheckedChanged()
        {
            if (SyncCheckedChanged != null)
            {
                SyncCheckedChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler LogCheckedChanged;
        protected virtual void OnLogCheckedChanged()
        {
            if (LogCheckedChanged != null)
            {
                LogCheckedChanged(this, EventArgs.Empty);
            }

            // Subscribers run first and the graphs are switched afterwards. Each GraphStack item
            // is cast to SingleLineGraph, so the stack must hold only that type.
            foreach (var item in GraphStack)
            {
                ((SingleLineGraph)item).LogSwitcher(LogCheck.Checked);
            }
        }

        public event EventHandler ElevationCheckedChanged;
        protected virtual void OnElevationCheckedChanged()
        {
            if (ElevationCheckedChanged != null)
            {
                ElevationCheckedChanged(this, EventArgs.Empty);
            }

            // The recalculation button shows only while the checkbox is both checked and visible,
            // so it stays hidden when the graph view is hidden.
            ExaggerateButton.Visible = ElevationCheck.Checked && ElevationCheck.Visible;

            foreach (var item in GraphStack)
            {
                ((SingleLineGraph)item).ElevationAdjuster(ElevationCheck.Checked);
            }

            if (ElevationCheck.Checked)
            {
                ExaggerateButton.PerformClick();
            }

            // Rescales after the elevation adjustment so the axes fit the adjusted data, whether
            // elevation was turned on or off.
            GraphStack.AutoScale();
        }

        /// <summary>
        /// Resets the Log checkbox to its stored state (typically because the user has chosen to hide that control)
        /// </summary>
        public void UncheckLog()
        {
            // Applies AnyCheckedState rather than always false, so the checkbox may stay or become
            // checked. Any change fires OnLogCheckedChanged.
            this.LogCheck.Checked = AnyCheckedState;
        }

        /// <summary>
        /// Resets the Elevation checkbox to its stored state (typically because the user has chosen to hide that control)
        /// </summary>
        public void UncheckElevation()
        {
            // Applies ElevationCheckState. Any change fires OnElevationCheckedChanged, which
            // adjusts the graphs and may click the recalculation button.
            this.ElevationCheck.Checked = ElevationCheckState;
        }

        /// <summary>
        /// Calculates the minimum size required to display the panel.
        /// </summary>
        public override Size DesiredMinSize
        {
            get
            {
                if (!GraphIsVisible)
                {
                    // Hidden view needs only room around the centered button. For a 75x23 button
                    // this gives 98x46.
                    return new Size(ElevationButton.Width + ElevationButton.Height, ElevationButton.Height * 2);
                }
                var spacer = GetSpacer();

                SizeF gmin;
                // A Graphics object is needed for GraphStack to measure its text; it is disposed
                // right after.
                using (Graphics g = this.CreateGraphics())
                {
                    gmin = GraphStack.GetMinSize(g);
                }

                Size minSize = new Size(0, 0);
                // Width is the upper-row controls plus the X-axis combo and three spacers and 28
                // pixels, and the graph minimum wins if larger. For example, spacer 5 and control
                // widths summing to 500 give 543; a graph minimum of 612.3 raises it to 613.
                minSize.Width = (3 * spacer) + 28 + PriComboBox.Width + PriComboBoxLabel.Width + AltComboBox.Width + SyncCheck.Width + SettingsButton.Width + ElevationButton.Width;
                minSize.Width = Math.Max(minSize.Width, (int)Math.Ceiling(gmin.Width));

                // Height is the graph minimum plus one button row and one spacer; the second
                // control row is not counted separately.
                minSize.Height = (int)Math.Ceiling(gmin.Height) + ElevationButton.Height + spacer;

                return minSize;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Layout can run before this constructor has assigned the controls, for instance from
            // the base constructor; only base layout runs then.
            if (PriComboBox == null)
            {
                base.OnLayout(levent);
                return;
            }

            if (!GraphIsVisible)
            {
                // Centers the button. In a 200x100 panel, a 75x23 button lands at (62, 38) after
                // integer division.
                ElevationButton.Location = new Point((this.Width - ElevationButton.Width) / 2, (this.Height - ElevationButton.Height) / 2);
                ElevationButton.Visible = true;

                GraphStack.Visible = false;

                PriComboBoxLabel.Visible = false;
                PriComboBox.Visible = false;

                AltComboBoxLabel.Visible = false;
                AltComboBox.Visible = false;

                SyncCheck.Visible = false;
                LogCheck.Visible = false;
                ElevationCheck.Visible = false;

                ExaggerateButton.Visible = false;
                SettingsButton.Visible = false;

                // If elevation was on, this raises OnElevationCheckedChanged, which removes the
                // elevation adjustment from the graphs and rescales them.
                ElevationCheck.Checked = false;
            }
            else
            {
                int spacer = GetSpacer();

                // Inits the positions from bottom-to-top, right-to-left
                SettingsButton.Location = new Point(this.Width - spacer - SettingsButton.Width, this.Height - (3 * spacer) - SettingsButton.Height);
                ElevationButton.Location = new Point(SettingsButton.Left - 8 - ElevationButton.Width, SettingsButton.Top);

                int top = SettingsButton.Top;
                // The upper row uses the settings button's top, and the lower row starts 8 pixels
                // below its bottom. Each control is centered vertically against the settings
                // button's height.
                int bottom = SettingsButton.Bottom + 8;
                // The Y-axis label and combo box are placed on the upper row, and the X-axis
                // label and combo box on the lower row; both combo boxes start at
                // PriComboBoxLabel.Right.
                PriComboBoxLabel.Location = new Point(spacer, top + ((SettingsButton.Height - PriComboBoxLabel.Height) / 2));
                AltComboBoxLabel.Location = new Point(spacer, bottom + ((SettingsButton.Height - AltComboBoxLabel.Height) / 2));
                PriComboBox.Location = new Point(PriComboBoxLabel.Right, top + ((SettingsButton.Height - PriComboBox.Height) / 2));
                AltComboBox.Location = new Point(PriComboBoxLabel.Right, bottom + ((SettingsButton.Height - AltComboBox.Height) / 2));
                SyncCheck.Location = new Point(PriComboBox.Right + 8, top + ((SettingsButton.Height - SyncCheck.Height) / 2));
                LogCheck.Location = new Point(PriComboBox.Right + 8, bottom + ((SettingsButton.Height - LogCheck.Height) / 2));
                ElevationCheck.Location = new Point(SyncCheck.Right + 8, top + ((SettingsButton.Height - ElevationCheck.Height) / 2));
                ExaggerateButton.Location = new Point(ElevationCheck.Left, bottom + ((SettingsButton.Height - ExaggerateButton.Height) / 2));
                // The graph stack fills the full width from the top down to 3 pixels above
                // whichever of the settings button and Y-axis combo sits higher.
                GraphStack.Location = new Point(0, 0);
                GraphStack.Size = new Size(this.Width, Math.Min(SettingsButton.Top, PriComboBox.Top) - 3);

                // ExaggerateButton is not shown here; its visibility is governed only by
                // OnElevationCheckedChanged.
                ElevationButton.Visible = true;
                GraphStack.Visible = true;

                PriComboBoxLabel.Visible = true;
                PriComboBox.Visible = true;

                AltComboBoxLabel.Visible = true;
                AltComboBox.Visible = true;

                SyncCheck.Visible = true;
                LogCheck.Visible = true;
                ElevationCheck.Visible = true;

                SettingsButton.Visible = true;
            }

            base.OnLayout(levent);
        }

        /// <summary>
        /// Method that helps maintain the ComboBox contents.
        /// </summary>
        /// <param name="cb">The ComboBox that needs to be updated.</param>
        /// <param name="values">The new values.</param>
        private void RepopulateComboBoxFromEnumerable(ComboBox cb, IEnumerable<string> values)
        {
            // Items are cleared before the emptiness check, so an empty sequence leaves the box
            // empty with no width update or relayout. A null sequence throws from Any.
            cb.Items.Clear();

            if (!values.Any())
                return;

            foreach (var t in values)
                cb.Items.Add(t);

            using(Graphics g = this.CreateGraphics())
            {
                // The drop-down list width is set to the widest item in pixels, so the list can be
                // wider than the box. Items measuring 80.2 and 131.6 give 132.
                cb.DropDownWidth = cb.Items.Cast<string>().Max(s => (int)Math.Ceiling(g.MeasureString(s, cb.Font).Width));
            }

            // Relayout happens only when the graph is visible, because the hidden layout does not
            // use the combo boxes.
            if(GraphIsVisible)
            {
                OnDesiredMinSizeChanged();
                this.PerformLayout();
            }

            return;
        }

        /// <summary>
        /// Dispose and clear events.
        /// </summary>
        /// <param name="disposing">Whether managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // A set flag makes repeat calls return without touching the events or the base class.
            if(disposed)
            {
                return;
            }

            // Subscribers to these three events are dropped before base disposal.
            SelectedPriGraphTypeIndexChanged = null;
            SelectedAltGraphTypeIndexChanged = null;
            SyncCheckedChanged = null;

            base.Dispose(disposing);
        }

        /// <summary>
        /// <see cref="IStackedGraphView"/>
        /// </summary>
        public event EventHandler ElevationButtonClicked;
        /// <summary>
        /// Raised by a click on ExaggerateButton, whether from the user or from the PerformClick
        /// call when elevation is checked.
        /// </summary>
        protected virtual void OnElevationButtonClicked()
        {
            if(ElevationButtonClicked != null)
            {
                ElevationButtonClicked(this, EventArgs.Empty);
            }
        }
    }
}
