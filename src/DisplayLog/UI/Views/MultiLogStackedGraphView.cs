/*
 * The overlay view for several logs: a header strip above the stacked graph from the base class.
 * The header holds Add Logs, Remove All, an Add Graph drop-down and the Elevation box. The buttons
 * stay disabled until Initialize is called once with the presenter's context-menu handler, the
 * add-logs command and the multi-log presenter. From then on, UpdateButtons runs whenever the
 * command's availability, the set of logs or the graph's visibility changes. The Add Graph menu is
 * rebuilt from AddGraphCommands whenever that bound list changes, so callers edit the list and the
 * menu follows. Layout always puts the header at the top and gives the graph the rest of the
 * client area, and DesiredMinSize reports the same arrangement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace DisplayLog.UI.Views
{
    /// <summary>
    /// The overlay view: a header with "Add logs", "Remove all", an "Add graph" menu (one entry
    /// per value type the presenter offers) and the elevation switch over the stacked graph of
    /// several logs. The graph's context menu comes from the presenter.
    /// </summary>
    public class MultiLogStackedGraphView : StackedGraphViewBase, OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.FBICJEJBJBBCKMIIILMIMADKFKNPIBLJPJKM
    {
        private readonly FlowLayoutPanel header;
        private readonly Button addLogsButton;
        private readonly Button removeAllButton;
        private readonly CheckBox elevationBox;
        private readonly ToolStrip addGraphStrip;
        private readonly ToolStripDropDownButton addGraphButton;
        /// <summary>
        /// A BindingList, so adding, removing or replacing commands raises ListChanged and triggers
        /// a menu rebuild.
        /// </summary>
        private readonly BindingList<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO> addGraphCommands = new BindingList<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO>();
        private OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.AHGPDFFBBLIBHDLPNNBHEEMPDOKCCAOBNCBG addLogs;
        private OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.PFMKAAGJBIHLMBFOJCLMGBAELGKAFDHGAHBL logList;

        public event EventHandler ElevationButtonClicked;

        [UnityConfigurer]
        public static void Configure(IUnityContainer container)
        {
            container.RegisterType<OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.FBICJEJBJBBCKMIIILMIMADKFKNPIBLJPJKM, MultiLogStackedGraphView>();
        }

        public MultiLogStackedGraphView()
        {
            // A single left-to-right row without wrapping, so its preferred width is the sum of
            // its controls.
            header = new FlowLayoutPanel { AutoSize = true, WrapContents = false, FlowDirection = FlowDirection.LeftToRight };
            // Both buttons start disabled, because nothing can run until Initialize supplies the
            // add-logs command and the presenter.
            addLogsButton = new Button { AutoSize = true, Text = "Add Logs...", Enabled = false };
            removeAllButton = new Button { AutoSize = true, Text = "Remove All", Enabled = false };
            elevationBox = new CheckBox { AutoSize = true, Text = "Elevation" };
            addGraphButton = new ToolStripDropDownButton("Add Graph");
            addGraphStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.None, AutoSize = true };
            addGraphStrip.Items.Add(addGraphButton);
            // The command is checked again at click time, in case it became unavailable after the
            // button was enabled.
            addLogsButton.Click += (s, e) => { if (addLogs != null && addLogs.CanExecute) addLogs.Execute(); };
            removeAllButton.Click += (s, e) => { if (logList != null) logList.RemoveAll(); };
            // Click fires on user clicks but not when Checked is set in code, so mirroring the
            // graph's mode below does not call back into SwitchElevation.
            elevationBox.Click += (s, e) => SwitchElevation(elevationBox.Checked, ElevationButtonClicked);
            // Keeps the box showing the graph's mode when the mode changes from elsewhere.
            stackedLineGraph.ElevationModeChanged += (s, e) => elevationBox.Checked = stackedLineGraph.ElevationMode;
            addGraphCommands.ListChanged += (s, e) => RebuildAddGraphMenu();
            header.Controls.AddRange(new Control[] { addLogsButton, removeAllButton, addGraphStrip, elevationBox });
            // Layout is suspended while the header is added. ResumeLayout(false) does not force an
            // immediate layout pass.
            SuspendLayout();
            Controls.Add(header);
            ResumeLayout(false);
            // Built once here, so the empty menu starts disabled.
            RebuildAddGraphMenu();
        }

        public void Initialize(Func<MELTALIO.IGraphContext, IEnumerable<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>> graphContextMenuHandler, OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.AHGPDFFBBLIBHDLPNNBHEEMPDOKCCAOBNCBG addLogsView, OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.PFMKAAGJBIHLMBFOJCLMGBAELGKAFDHGAHBL multiLogPresenter)
        {
            // addLogs is set only by this method, so a second call throws.
            if (addLogs != null)
            {
                throw new InvalidOperationException();
            }
            if (graphContextMenuHandler == null || addLogsView == null || multiLogPresenter == null)
            {
                throw new ArgumentNullException();
            }
            addLogs = addLogsView;
            logList = multiLogPresenter;
            // Passes the presenter's menu handler and a predicate that always returns false to the
            // base class.
            AttachGraphHandlers(graphContextMenuHandler, context => false);
            addLogs.CanExecuteChanged += (s, e) => UpdateButtons();
            logList.MultiLogChanged += (s, e) => UpdateButtons();
            GraphIsVisibleChanged += (s, e) => UpdateButtons();
            // Runs once now, so the buttons reflect the current state without waiting for an
            // event.
            UpdateButtons();
        }

        public IList<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO> AddGraphCommands
        {
            // Returns the live bound list. Callers edit it directly instead of calling a setter.
            get { return addGraphCommands; }
        }

        private void UpdateButtons()
        {
            addLogsButton.Enabled = addLogs != null && addLogs.CanExecute;
            // Remove All needs a presenter, a current multi-log and a visible graph.
            removeAllButton.Enabled = logList != null && logList.MultiLog != null && GraphIsVisible;
            // As in the first commit's views, the elevation box shows only with the graph.
            elevationBox.Visible = GraphIsVisible;
        }

        private void RebuildAddGraphMenu()
        {
            addGraphButton.DropDownItems.Clear();
            foreach (CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command in addGraphCommands)
            {
                // Each closure captures its own local copy of the command rather than the loop
                // variable.
                CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO cmd = command;
                ToolStripMenuItem item = new ToolStripMenuItem(cmd.Caption) { Enabled = cmd.CanExecute };
                // The command is checked again at click time, in case the item's enabled state
                // lags behind.
                item.Click += (s, e) => { if (cmd.CanExecute) cmd.Execute(); };
                cmd.CanExecuteChanged += (s, e) => item.Enabled = cmd.CanExecute;
                addGraphButton.DropDownItems.Add(item);
            }
            // The drop-down is disabled when there is nothing to add.
            addGraphButton.Enabled = addGraphCommands.Count > 0;
        }

        protected int HeaderHeight
        {
            // Four pixels of padding go under the header. For example, a preferred height of 28
            // places the graph at y=32.
            get { return header.PreferredSize.Height + 4; }
        }

        protected Control Header
        {
            get { return header; }
        }

        public override Size DesiredMinSize
        {
            get
            {
                if (!GraphIsVisible)
                {
                    // With the graph hidden, only the header needs room.
                    return new Size(header.PreferredSize.Width, HeaderHeight);
                }
                // The Graphics is created just to measure the graph and is disposed straight away.
                using (Graphics graphics = CreateGraphics())
                {
                    SizeF min = stackedLineGraph.GetMinSize(graphics);
                    // The width is whichever is larger, graph or header. The height stacks them.
                    // Ceiling avoids cutting off a fraction, so a graph minimum of 300.2 by 120.5
                    // with a header height of 32 gives a height of 121 + 32 = 153.
                    return new Size(Math.Max((int)Math.Ceiling(min.Width), header.PreferredSize.Width), (int)Math.Ceiling(min.Height) + HeaderHeight);
                }
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int top = HeaderHeight;
            // The header sits 2 pixels from the top, inside the 4-pixel padding counted in
            // HeaderHeight.
            header.Location = new Point(0, 2);
            // The graph fills the area below the header, and its height never goes negative when
            // the view is shorter than the header.
            stackedLineGraph.Bounds = new Rectangle(0, top, ClientSize.Width, Math.Max(0, ClientSize.Height - top));
            stackedLineGraph.Visible = GraphIsVisible;
        }
    }
}
