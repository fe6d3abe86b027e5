/*
 * Shows a popup with a stacked line graph for one key, with the key drawn in blue at its top-left
 * corner. AttachGraphObject detaches any earlier series, moves the form, loads the new series
 * through GraphSource, attaches it, limits the viewport and shows the form. RemoveGraphObject only
 * detaches the series. GraphSource must be set before AttachGraphObject is called. The form starts
 * disabled and is not selectable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GraphViewer
{
    public class GraphPopupForm : Form
    {
        public Core.GraphSource GraphSource;

        private GraphModel.GraphSeries graphSeries;
        private readonly Fennoro.Components.Graphing.IStackedLineGraph graph;
        private string printString;
        private MouseWheelHandler mouseWheelHandler;
        private IContainer components;

        /// <summary>
        /// Setting the text repaints the form at once, so the new text shows right away.
        /// </summary>
        public string PrintString {
            get { return printString; }
            set { printString = value; Refresh(); }
        }
        /// <summary>
        /// Write-only. A null value or the current handler is ignored, and a replaced handler is
        /// unsubscribed and disposed.
        /// </summary>
        public MouseWheelHandler MouseWheelHandler {
            set {
                if (value == null)
                    return;
                if ((object)mouseWheelHandler == (object)value)
                    return;
                if (mouseWheelHandler != null) {
                    MouseWheel -= mouseWheelHandler.MouseWheelScroll;
                    mouseWheelHandler.Dispose();
                }
                mouseWheelHandler = value;
                MouseWheel += mouseWheelHandler.MouseWheelScroll;
            }
        }

        public GraphPopupForm() {
            Startup.Bootstrapper.Initialize();

            graph = new Fennoro.Components.Graphing.StackedLineGraph();
            printString = Localization.StringTable.Get(46362);
            InitializeComponent();
            SetStyle(ControlStyles.Selectable, false);
            ((Control)graph).Width = ClientSize.Width;
            ((Control)graph).Height = ClientSize.Height - 10;
            // The graph starts 10 pixels shorter than the client area, and each attach resizes it
            // to the full client size.
            Controls.Add((Control)graph);
            Enabled = false;
        }

        public void RemoveGraphObject() {
            if (graphSeries != null)
                graphSeries.DetachFromGraph();
        }

        public void AttachGraphObject(string key, Point location) {
            if (graphSeries != null)
                graphSeries.DetachFromGraph();

            Location = location;
            PrintString = key;
            // The series is filled by ref, and the next line's cast throws if it is not an
            // AttachableGraphObject.
            GraphSource.LoadGraphObject(key, ref graphSeries);
            ((Charting.AttachableGraphObject)graphSeries).AttachToGraph(graph);
            ((Control)graph).Width = ClientSize.Width;
            ((Control)graph).Height = ClientSize.Height;
            // The viewport spans 0 to the smaller of 3 and the item count: 10 items give 0 to 3,
            // and 2 items give 0 to 2.
            graph.SetViewport(0, Math.Min(3, graphSeries.Graph.Count));
            graph.XAxisVertical = true;
            // Because ShowWithoutActivation is true, the popup appears on top without taking
            // focus.
            Visible = true;
            BringToFront();
        }

        protected override CreateParams CreateParams {
            get {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 20;
                return createParams;
            }
        }

        protected override bool ShowWithoutActivation {
            get { return true; }
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            // The text is drawn after the base paint, so it sits over the background at the
            // origin.
            e.Graphics.DrawString(PrintString, Font, Brushes.Blue, 0, 0);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(344, 258);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = Localization.StringTable.Get(46374);
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Text = Localization.StringTable.Get(46398);
            ResumeLayout(false);
        }
    }
}
