/*
 * The view for one log: a name label, the Elevation box and a strip of per-log command buttons in
 * one header row, with the stacked graph from the base class below. The presenter fills
 * ViewCommands, a bound list that rebuilds the strip on every change. It also supplies two
 * arrow-key callbacks through InitArrowCommands. The elevation box writes user clicks through
 * SwitchElevation and mirrors the graph's mode back. It forwards every mode change as
 * ElevationModeChanged, whether the change came from the box or elsewhere. Layout computes one
 * header height from the tallest of the three header controls, centers the label and the box in
 * it, and gives the rest of the client area to the graph. The box is hidden whenever the graph is.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace DisplayLog.UI.Views
{
    /// <summary>
    /// The single-log view the single-log presenter shows: the log's name, a strip with the
    /// per-log commands, the elevation switch and the stacked graph. Arrow keys go to the
    /// presenter's handlers while the view has the focus.
    /// </summary>
    public class SingleLogStackedGraphView : StackedGraphViewBase, OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.EPOKCHONFOIHAOEGCIMMHLOLIJEFHAILNEHB
    {
        private readonly Label nameLabel;
        private readonly CheckBox elevationBox;
        private readonly ToolStrip commandStrip;
        /// <summary>
        /// A BindingList, so any edit raises ListChanged and rebuilds the command strip.
        /// </summary>
        private readonly BindingList<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO> viewCommands = new BindingList<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO>();
        /// <summary>
        /// Either callback may be null. The key then passes to the base class's normal handling.
        /// </summary>
        private Func<Keys, bool> arrowPressed;
        private Func<Keys, bool> arrowReleased;

        public event EventHandler ElevationButtonClicked;

        public event EventHandler ElevationModeChanged;

        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container.RegisterType<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.EPOKCHONFOIHAOEGCIMMHLOLIJEFHAILNEHB, SingleLogStackedGraphView>();
        }

        public SingleLogStackedGraphView()
        {
            nameLabel = new Label { AutoSize = true };
            elevationBox = new CheckBox { AutoSize = true, Text = "Elevation" };
            commandStrip = new ToolStrip { Dock = DockStyle.None, GripStyle = ToolStripGripStyle.Hidden, AutoSize = true };
            // Click fires only for user clicks, so setting Checked from the mode handler below
            // does not loop back here.
            elevationBox.Click += (s, e) => SwitchElevation(elevationBox.Checked, ElevationButtonClicked);
            stackedLineGraph.ElevationModeChanged += (s, e) =>
            {
                elevationBox.Checked = stackedLineGraph.ElevationMode;
                // Forwarded for every mode change of the graph, not only those started from this
                // box.
                if (ElevationModeChanged != null) ElevationModeChanged(this, EventArgs.Empty);
            };
            viewCommands.ListChanged += (s, e) => RebuildCommandStrip();
            // Layout is suspended while the controls are added. ResumeLayout(false) defers the
            // layout pass.
            SuspendLayout();
            Controls.Add(nameLabel);
            Controls.Add(elevationBox);
            Controls.Add(commandStrip);
            ResumeLayout(false);
        }

        public void InitArrowCommands(Func<Keys, bool> pressed, Func<Keys, bool> released)
        {
            // Calling again replaces both callbacks. Passing null turns that direction off.
            arrowPressed = pressed;
            arrowReleased = released;
        }

        public string LogName
        {
            get { return nameLabel.Text; }
            // Null shows as empty text. Layout runs again because the label's width decides where
            // the box and the strip go.
            set { nameLabel.Text = value ?? ""; PerformLayout(); }
        }

        public IList<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO> ViewCommands
        {
            get { return viewCommands; }
        }

        /// <summary>
        /// One button per command, enabled as the command is, running it on click.
        /// </summary>
        private void RebuildCommandStrip()
        {
            commandStrip.Items.Clear();
            foreach (CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command in viewCommands)
            {
                CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO cmd = command;
                // Visibility is read once when the button is built. Only enabled state follows the
                // command afterwards.
                ToolStripButton button = new ToolStripButton(cmd.Caption) { Enabled = cmd.CanExecute, Visible = cmd.IsVisible };
                button.Click += (s, e) => { if (cmd.CanExecute) cmd.Execute(); };
                // Keeps the button in step with the command until the strip is rebuilt.
                cmd.CanExecuteChanged += (s, e) => button.Enabled = cmd.CanExecute;
                commandStrip.Items.Add(button);
            }
            // The strip's width may have changed, and its height feeds HeaderHeight.
            PerformLayout();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey runs before focus navigation takes the arrow keys. Returning true
            // consumes the key only when the presenter reports it handled.
            if (IsArrow(keyData) && arrowPressed != null && arrowPressed(keyData))
            {
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // A key release the presenter handles is marked handled before the base class raises
            // KeyUp.
            if (IsArrow(e.KeyCode) && arrowReleased != null && arrowReleased(e.KeyCode))
            {
                e.Handled = true;
            }
            base.OnKeyUp(e);
        }

        private static bool IsArrow(Keys key)
        {
            // Modifier bits are masked off, so Shift+Left or Ctrl+Up still count as arrows.
            Keys code = key & Keys.KeyCode;
            return code == Keys.Left || code == Keys.Right || code == Keys.Up || code == Keys.Down;
        }

        private int HeaderHeight
        {
            // The tallest of the label, the box and the strip, plus 4 pixels.
            get { return Math.Max(Math.Max(nameLabel.PreferredHeight, elevationBox.PreferredSize.Height), commandStrip.PreferredSize.Height) + 4; }
        }

        public override Size DesiredMinSize
        {
            get
            {
                if (!GraphIsVisible)
                {
                    // Hidden graph: no width is demanded, only the header's height.
                    return new Size(0, HeaderHeight);
                }
                using (Graphics graphics = CreateGraphics())
                {
                    SizeF min = stackedLineGraph.GetMinSize(graphics);
                    // Ceiling keeps fractional minimum sizes from being cut, and the header height
                    // is added on top of the graph's.
                    return new Size((int)Math.Ceiling(min.Width), (int)Math.Ceiling(min.Height) + HeaderHeight);
                }
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int header = HeaderHeight;
            // Centered in the header by integer division. For example, header 30 and label 13 give
            // y = 17 / 2 = 8.
            nameLabel.Location = new Point(2, (header - nameLabel.PreferredHeight) / 2);
            // The box goes 8 pixels to the right of the label, so a longer name pushes it and the
            // strip along.
            elevationBox.Location = new Point(nameLabel.Right + 8, (header - elevationBox.PreferredSize.Height) / 2);
            // The strip is pinned to the top, since its height may set the header height.
            commandStrip.Location = new Point(elevationBox.Right + 8, 0);
            // The graph fills the area below the header, and its height never goes negative.
            stackedLineGraph.Bounds = new Rectangle(0, header, ClientSize.Width, Math.Max(0, ClientSize.Height - header));
            stackedLineGraph.Visible = GraphIsVisible;
            // As in the first commit's views, the elevation box shows only with the graph.
            elevationBox.Visible = GraphIsVisible;
        }
    }
}
