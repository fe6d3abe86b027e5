/*
 * Lets the user pick the depth at which two logs are joined. The top graph overlays both logs for
 * one chosen column, with a translucent band marking the current depth. The bottom graph shows the
 * joined result: log 1 up to that depth and log 2 beyond it. Setting Log1Data or Log2Data first
 * notifies the bound name labels, then raises the form's own change events, whose handlers rebuild
 * the overlay line and call UpdateStitchedGraph. Keys, clicks, drags and the column box change the
 * shared depth, selectedColumn and current logs, and each ends in UpdateStitchedGraph. That calls
 * RenderGraphs, which draws both graphs into a cached bitmap that painting copies onto the form.
 */
using System;
using System.IO;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using MELTALIO;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;
using DRARENEX;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using IXDAREN;
using Label = System.Windows.Forms.Label;
// The view contracts this form implements, under the names the stitch presenter uses.
using JGPHBEOHNKCJMMNGFFJNKOODPCNLGEAEAOKO = LogStitcher.Files.ILogFileBase;
using JFBCOONGPCFPNDDKBLNLFOBBADHKJAICBIHE = LogStitcher.Files.IDepthLogFile;
using KIJGOKCBHGEPDOLPBLADAPADGJIIMMDBOKEP = LogStitcher.Files.IFileBrowseCommand;
using NNICHDJPJABOFBPJECHHEFOKGICCEIAFNMLK = LogStitcher.Files.IStitchRunner;
using BOEPPGMOIBPCOEHFBELPNHHBMCMPAOBDNDKA = IHEAJEGKOHMAGGEPIFIBLMEGADMIJKOOANJM.KPGPBOFKCKCHGCLBJEPCFCMJMHCNOEHIGNEB;

namespace IHEAJEGKOHMAGGEPIFIBLMEGADMIJKOOANJM
{
    /// <summary>
    /// Implements the file view contracts together with INotifyPropertyChanged, so that labels
    /// bound through bindingContext can follow Log1Name, Log2Name and OutputLogName when the
    /// property setters raise PropertyChanged.
    /// </summary>
    public class KPGPBOFKCKCHGCLBJEPCFCMJMHCNOEHIGNEB : Form, JFBCOONGPCFPNDDKBLNLFOBBADHKJAICBIHE,
        JGPHBEOHNKCJMMNGFFJNKOODPCNLGEAEAOKO, INotifyPropertyChanged
    {
        /// <summary>
        /// Passed with every name label in CreateBoundLabel, so it must be assigned before those
        /// labels are created in the constructor.
        /// </summary>
        protected readonly MFKDABLLFMFCKIBGHDAAEBBNOLMLGEKALAPC bindingContext;
        /// <summary>
        /// Its CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG result is indexed by ColumnType in RenderGraphs
        /// to get the axis titles and their English unit symbols.
        /// </summary>
        private readonly DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columnProvider;
        protected string text1;
        protected string text2;
        protected string text3;
        protected string text4;
        protected string text5;
        /// <summary>
        /// Holds the path exactly as it was set; the OutputPath getter returns it with the
        /// extension of an input log swapped in.
        /// </summary>
        protected string outputPath;
        /// <summary>
        /// Backing value for Log1Data; the setter compares against it by reference before raising
        /// any notification.
        /// </summary>
        protected KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log1Data;
        protected KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log2Data;
        /// <summary>
        /// Holds the overlay and stitched graphs one above the other and is drawn as a single unit
        /// into graphImage.
        /// </summary>
        private readonly StackedLineGraph stackedGraph = new StackedLineGraph();
        /// <summary>
        /// InitializeGraph replaces this instance with the first graph added to stackedGraph, and
        /// all mouse, key and annotation code refers to that replacement.
        /// </summary>
        private SingleLineGraph overlayGraph = new SingleLineGraph();
        private SingleLineGraph stitchedGraph = new SingleLineGraph();
        /// <summary>
        /// Set only by HandleLog2DataChanged from the event sender; null means no log 2 line is
        /// drawn or stitched.
        /// </summary>
        private KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG currentLog2;
        /// <summary>
        /// Set only by HandleLog1DataChanged from the event sender; while it is non-null, its
        /// column layout decides which column index is read for both logs.
        /// </summary>
        private KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG currentLog1;
        private ContextMenu overlayMenu;
        private ContextMenu stitchedMenu;
        private readonly ComboBox columnSelector = new ComboBox();
        /// <summary>
        /// Cached picture of both graphs, rebuilt by every RenderGraphs call and copied onto the
        /// form by PaintGraph; it stays null until the form is big enough to draw anything.
        /// </summary>
        private Bitmap graphImage;
        /// <summary>
        /// Mirrors the combo box index, 0 to 3, in the order the items were added in SetupForm.
        /// </summary>
        private int selectedColumn;
        /// <summary>
        /// The depth at the center of the annotation on the single line graphs
        /// </summary>
        private float depth = 5f;
        protected IContainer components;

        /// <summary>
        /// Gets the half width of the annotation around the depth.
        /// </summary>
        private float AnnotationHalfWidth => overlayGraph.XAxis.Range / 900f;

        /// <summary>
        /// Gets the area of the form in which the graphs are drawn.
        /// </summary>
        private RectangleF GraphBounds => new RectangleF(350f, 5f, ClientRectangle.Right - 355, ClientSize.Height - 10);

        /// <summary>
        /// Converts the left edge of the overlay plotting area from bitmap coordinates to form
        /// coordinates; the bitmap is drawn at GraphBounds.Left, so a graph area starting at 40
        /// gives 390.
        /// </summary>
        private float GraphLeft => overlayGraph.GraphArea.Left + GraphBounds.Left;

        /// <summary>
        /// Right edge of the overlay plotting area in form coordinates; mouse x positions between
        /// GraphLeft and GraphRight count as hits on the graphs.
        /// </summary>
        private float GraphRight => overlayGraph.GraphArea.Right + GraphBounds.Left;

        /// <summary>
        /// Gets the depth (center) of the single line graph annotation controlled by this form.
        /// </summary>
        public float Depth => depth;
        /// <summary>
        /// Initializes a new instance of the <see cref="KPGPBOFKCKCHGCLBJEPCFCMJMHCNOEHIGNEB"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public KPGPBOFKCKCHGCLBJEPCFCMJMHCNOEHIGNEB(MFKDABLLFMFCKIBGHDAAEBBNOLMLGEKALAPC context,
            DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columns)
        {
            // Runs first so the client size and icon exist before SetupForm sizes and places the
            // column selector.
            InitializeComponent();
            // Must come before the bound labels are built further down, because CreateBoundLabel
            // reads this field.
            bindingContext = context;
            columnProvider = columns;
            // Registers the log change handlers before anything can set Log1Data or Log2Data, so
            // no change goes unhandled.
            SetupForm();
            // Builds the two graphs and their annotation, which every key, mouse and log handler
            // later reads at index 0.
            InitializeGraph();

            // Captured by the lambdas below; only the first lambda assigns it, and the later
            // lambdas use it to add column and row styles.
            TableLayoutPanel table = null;
            SuspendLayout();
            // 349 pixels wide so the panel ends just left of GraphBounds, which starts at x = 350.
            TableLayoutPanel panel = new TableLayoutPanel { ColumnCount = 3, RowCount = 4, Size = new Size(349, 125), AutoSize = false };
            // The lambda passed here stores the panel in table, so this call must stay before the
            // calls whose lambdas add styles through table.
            panel = JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<TableLayoutPanel>(panel, t => table = t);
            // Three equal percentage columns hold the label, the bound file name and the button of
            // each row.
            panel = JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<TableLayoutPanel>(panel,
                t => table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f)));
            panel = JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<TableLayoutPanel>(panel,
                t => table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f)));
            panel = JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<TableLayoutPanel>(panel,
                t => table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f)));
            // Four rows of 24.51923 percent each: three file rows and the row with the stitch
            // button.
            panel = JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<TableLayoutPanel>(panel,
                t => table.RowStyles.Add(new RowStyle(SizeType.Percent, 24.51923f)));
            panel = JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<TableLayoutPanel>(panel,
                t => table.RowStyles.Add(new RowStyle(SizeType.Percent, 24.51923f)));
            panel = JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<TableLayoutPanel>(panel,
                t => table.RowStyles.Add(new RowStyle(SizeType.Percent, 24.51923f)));
            panel = JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<TableLayoutPanel>(panel,
                t => table.RowStyles.Add(new RowStyle(SizeType.Percent, 24.51923f)));

            // The controls fill the three-column table row by row: a label, the bound file name
            // and a browse button per file, then the stitch button in the last cell. Their texts are
            // those of the readable twin (LogStitcher/MainWindow.cs); this copy had them empty.
            Control[] controls = new Control[]
            {
                new Label { AutoSize = true, Text = "Log 1:", Anchor = AnchorStyles.Left },
                CreateBoundLabel(() => Log1Name),
                JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<Button>(
                    new Button { Text = "&Browse", Anchor = AnchorStyles.Right }, WireLog1Browse),
                new Label { AutoSize = true, Text = "Log 2:", Anchor = AnchorStyles.Left },
                CreateBoundLabel(() => Log2Name),
                JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<Button>(
                    new Button { Text = "&Browse", Anchor = AnchorStyles.Right }, WireLog2Browse),
                new Label { AutoSize = true, Text = "Output Log:", Anchor = AnchorStyles.Left },
                CreateBoundLabel(() => OutputLogName),
                JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<Button>(
                    new Button { Text = "Br&owse", Anchor = AnchorStyles.Right }, WireOutputBrowse),
                new Label { Text = "" },
                new Label { Text = "" },
                JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<Button>(
                    new Button { Text = "&Stitch", Anchor = AnchorStyles.Right }, WireStitch)
            };
            // The twelve controls are passed in order together with the panel, so three per row
            // fill the four rows of the table left to right.
            Controls.AddRange(new Control[]
            {
                ABJPMOKELAKJMAGOOIPDGMKEEBINJMNNFPOC.FPJMOLGIDJGBPBKOCLEDHLCOGHDAMNNLEAGF<TableLayoutPanel>(panel, controls)
            });
            // Ends the layout suspension begun before the panel was built, so the form lays out
            // once with the panel in place.
            ResumeLayout();
        }
        /// <summary>
        /// Creates a label whose text is bound to the given property.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Control CreateBoundLabel(Expression<Func<string>> source)
        {
            // Pairs a new empty label with bindingContext, targets its Text property and takes its
            // value from the given expression, such as () => Log1Name, whose PropertyChanged
            // notifications the setters raise.
            return ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<Label, string, string>(
                KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<Label>(
                        new Label { AutoSize = true, Text = "", Anchor = AnchorStyles.Left }, bindingContext)
                    .To<string>(l => l.Text)
                    .From(source));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupForm()
        {
            MinimizeBox = false;
            FormBorderStyle = FormBorderStyle.Sizable;
            // The form receives key events before its child controls do.
            KeyPreview = true;
            SuspendLayout();
            // The normal size and minimum size apply when the window is restored from the
            // maximized state set below.
            Size = new Size(700, 300);
            MinimumSize = new Size(600, 300);
            Name = "Log Stitch Wizard";
            Text = "Log Stitch Wizard";
            ResumeLayout(false);
            PerformLayout();
            WindowState = FormWindowState.Maximized;
            // Puts the combo box at the bottom left; OnResize moves it again to x = 5 whenever the
            // form size changes.
            columnSelector.Size = columnSelector.PreferredSize;
            columnSelector.Location = new Point(0,
                ClientSize.Height - columnSelector.Height - 5);
            columnSelector.DropDownStyle = ComboBoxStyle.DropDownList;
            // The order of these four items must match the case numbers in GetSelectedColumnIndex
            // and GetSelectedColumnType.
            columnSelector.Items.Add("Windlass Load");
            columnSelector.Items.Add("Compression Peak");
            columnSelector.Items.Add("Traction Peak");
            columnSelector.Items.Add("Residual Tension");
            // Set before the handler is attached two lines below, so the initial selection does
            // not trigger a rebuild with no logs loaded.
            columnSelector.SelectedIndex = 0;
            Controls.Add(columnSelector);
            columnSelector.SelectedIndexChanged += ColumnSelector_SelectedIndexChanged;
            MouseMove += Form_MouseMove;
            MouseDown += Form_MouseDown;
            // The form handles its own events, so assigning Log1Data or Log2Data from outside is
            // enough to redraw the graphs.
            LogData1Changed += HandleLog1DataChanged;
            LogData2Changed += HandleLog2DataChanged;
        }
        /// <summary>
        /// Initializes the graph for this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeGraph()
        {
            // Graph order in the stack is overlay first, stitched second, which places the overlay
            // on top.
            overlayGraph = stackedGraph.AddGraph();
            stitchedGraph = stackedGraph.AddGraph();
            // The band spans depth ± AnnotationHalfWidth and is computed from the axis range at
            // this moment; every later depth change sets Left and Right again the same way.
            ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP annotation = new ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP(
                depth - AnnotationHalfWidth,
                depth + AnnotationHalfWidth,
                Color.FromArgb(50, Color.Green)
            );
            // Only this one annotation is ever added, which is why every handler reads
            // Annotations[0].
            overlayGraph.AddAnnotation(annotation);
            // Two lines on the overlay: index 1 is filled from log 1 and index 0 from log 2; the
            // stitched graph gets a single line.
            overlayGraph.GraphLines.Add();
            overlayGraph.GraphLines.Add();
            stitchedGraph.GraphLines.Add();
            // Log 1 is the blue line named "Right Graph"; log 2 is the red line named "Left
            // Graph".
            overlayGraph.GraphLines[1].Name = "Right Graph";
            overlayGraph.GraphLines[0].Name = "Left Graph";
            overlayGraph.GraphLines[1].LineColor = Color.Blue;
            overlayGraph.GraphLines[0].LineColor = Color.Red;
            overlayMenu = new ContextMenu();
            stitchedMenu = new ContextMenu();
            overlayMenu.MenuItems.Add("SLG Properties",
                OverlayRightLineProperties_Click);
            overlayMenu.MenuItems.Add("MLG Properties",
                OverlayLeftLineProperties_Click);
            stitchedMenu.MenuItems.Add("MLG Properties",
                StitchedLineProperties_Click);
            // Four line permissions of the overlay graph are switched off; the stitched graph
            // keeps its defaults.
            overlayGraph.UserPermissions.LinePermissions.BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK = false;
            overlayGraph.UserPermissions.LinePermissions.PIPNFGLDHDGPLAJJCIKKAJMJAGOCKAPHFNMK = false;
            overlayGraph.UserPermissions.LinePermissions.HCPPNFPDLLFKKLBLMBPFBEHJODNEGHHGGMPJ = false;
            overlayGraph.UserPermissions.LinePermissions.HDKKOBKBOMNIMDHHEIOAAJBLDOEBHDEDPEPF = false;
            // With no logs loaded this draws empty graphs, or returns early if the client area is
            // still too small for GraphBounds.
            RenderGraphs();
        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the <see cref="columnSelector"/> control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ColumnSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Must be stored before rebuilding, since GetSelectedColumnIndex and
            // GetSelectedColumnType read this field.
            selectedColumn = columnSelector.SelectedIndex;
            RebuildOverlayLines();
        }
        /// <summary>
        /// Paints the background and the cached graph image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The cached bitmap is copied over the cleared background, so a repaint never has to
            // redraw the graphs themselves.
            base.OnPaintBackground(e);
            PaintGraph(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Plain arrows move the depth by 0.05 and Shift+arrows by 1, each time clamped to the
            // overlay x axis. For example, depth 5.02 becomes 4.97 on Left, or becomes the axis
            // minimum if that is 5.
            if (keyData == Keys.Left || keyData == Keys.Right)
            {
                if (keyData == Keys.Left)
                {
                    // After the step the band is moved so it stays centred on the new depth, and
                    // then the stitched line is rebuilt.
                    depth -= 0.05f;
                    if (depth < overlayGraph.XAxis.Min)
                    {
                        depth = overlayGraph.XAxis.Min;
                    }
                    (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Left =
                        depth - AnnotationHalfWidth;
                    (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Right =
                        depth + AnnotationHalfWidth;
                    UpdateStitchedGraph();
                }
                else if (keyData == Keys.Right)
                {
                    depth += 0.05f;
                    if (depth > overlayGraph.XAxis.Max)
                    {
                        depth = overlayGraph.XAxis.Max;
                    }
                    (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Left =
                        depth - AnnotationHalfWidth;
                    (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Right =
                        depth + AnnotationHalfWidth;
                    UpdateStitchedGraph();
                }

                // Returning true consumes the arrow key, so it is not passed on to move focus
                // between the panel's controls.
                return true;
            }
            else if (keyData == (Keys.Shift | Keys.Left))
            {
                // Shift+Left moves a whole unit at a time, using the same clamp as the plain arrow
                // keys.
                depth--;
                if (depth < overlayGraph.XAxis.Min)
                {
                    depth = overlayGraph.XAxis.Min;
                }
                (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Left =
                    depth - AnnotationHalfWidth;
                (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Right =
                    depth + AnnotationHalfWidth;
                UpdateStitchedGraph();
                return true;
            }
            else if (
                keyData == (Keys.Shift | Keys.Right)
                )
            {
                // Shift+Right moves a whole unit at a time and is clamped to the axis maximum.
                depth++;
                if (depth > overlayGraph.XAxis.Max)
                {
                    depth = overlayGraph.XAxis.Max;
                }
                (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Left =
                    depth - AnnotationHalfWidth;
                (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Right =
                    depth + AnnotationHalfWidth;
                UpdateStitchedGraph();
                return true;
            }

            // All other keys keep their normal handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Handles the Resize event of an Control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnResize(EventArgs e)
        {
            // Keeps the column box 5 pixels above the bottom edge of the resized client area.
            base.OnResize(e);
            columnSelector.Location = new Point(5,
                ClientSize.Height - columnSelector.Height - 5);
            // Update the size of the Graphs instance.
            stackedGraph.Height = (int) GraphBounds.Height;
            // The stack is sized to GraphBounds so that its graph areas match the bitmap drawn at
            // that rectangle.
            stackedGraph.Width = (int) GraphBounds.Width;
            // Update the image.
            RenderGraphs();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Form_MouseDown(object sender, MouseEventArgs e)
        {
            // A left click between GraphLeft and GraphRight sets the depth to the x value under
            // the pointer. The x position is shifted into bitmap coordinates, and y is fixed 5
            // pixels below the top of the overlay area, so the height of the click does not
            // matter.
            if (e.Button == MouseButtons.Left && e.X >= GraphLeft &&
                e.X <= GraphRight)
            {
                // Unlike the arrow keys, this value is not clamped to the axis range.
                depth = stackedGraph.GetContextAt(new Point(e.X - (int)GraphBounds.Left, overlayGraph.GraphArea.Top + 5)).GetPrimaryValue().X;
                (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Left =
                    depth - AnnotationHalfWidth;
                (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Right =
                    depth + AnnotationHalfWidth;
                UpdateStitchedGraph();
                return;
            }
            // A right click over the overlay's vertical span opens its menu and stops there, so
            // the stitched graph's menu is only considered for clicks outside that span.
            if (e.Button == MouseButtons.Right && e.X >= GraphLeft &&
                e.X <= GraphRight)
            {
                if (e.Y >= overlayGraph.GraphArea.Top && e.Y <= overlayGraph.GraphArea.Bottom)
                {
                    // The menu is shown at the click position; its items rerender only when a
                    // properties dialog closes with OK.
                    overlayMenu.Show(this, e.Location);
                    return;
                }
            }
            if (e.Button == MouseButtons.Right && e.X >= GraphLeft &&
                e.X <= GraphRight)
            {
                if (e.Y >= stitchedGraph.GraphArea.Top && e.Y <= stitchedGraph.GraphArea.Bottom)
                {
                    stitchedMenu.Show(this, e.Location);
                }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OverlayRightLineProperties_Click(object sender, EventArgs e)
        {
            // Changes made in the dialog affect only the line object itself; RebuildOverlayLines
            // and the log handlers copy its style when they replace it, so the edits survive a
            // change of log or column.
            if (overlayGraph.GraphLines[1].PropertiesDialog.
                ShowDialog() == DialogResult.OK)
            {
                RenderGraphs();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OverlayLeftLineProperties_Click(object sender, EventArgs e)
        {
            if (overlayGraph.GraphLines[0].PropertiesDialog.
                ShowDialog() == DialogResult.OK)
            {
                RenderGraphs();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StitchedLineProperties_Click(object sender, EventArgs e)
        {
            if (stitchedGraph.GraphLines[0].PropertiesDialog.
                ShowDialog() == DialogResult.OK)
            {
                RenderGraphs();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            // Holding the left button while moving drags the band continuously, using the same hit
            // test and depth lookup as Form_MouseDown.
            if (e.Button == MouseButtons.Left && e.X >= GraphLeft &&
                e.X <= GraphRight)
            {
                depth = stackedGraph.GetContextAt(new Point(e.X - (int)GraphBounds.Left, overlayGraph.GraphArea.Top + 5)).GetPrimaryValue().X;
                (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Left =
                    depth - AnnotationHalfWidth;
                (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Right =
                    depth + AnnotationHalfWidth;
                UpdateStitchedGraph();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RebuildOverlayLines()
        {
            // For each loaded log, a new line is built that copies all styling from the line it
            // replaces. Each row's first value becomes x and the selected column becomes y, and
            // the new line is stored at the same index.
            if (currentLog1 != null)
            {
                IGraphLine source = overlayGraph.GraphLines[1];

                CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA line = new CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA(overlayGraph)
                {
                    LineColor = source.LineColor,
                    LineVisible = source.LineVisible,
                    LineStyle = source.LineStyle,
                    PointsFillColor = source.PointsFillColor,
                    PointsShape = source.PointsShape,
                    PointsSize = source.PointsSize,
                    PointsLineColor = source.PointsLineColor,
                    PointsVisible = source.PointsVisible,
                    FillAlpha = source.FillAlpha,
                    FillBaseline = source.FillBaseline,
                    FillColor = source.FillColor,
                    FillVisible = source.FillVisible,
                    LineWidth = source.LineWidth,
                    Name = source.Name
                };
                // The column index comes from currentLog1 while it is loaded, and that same index
                // is used for log 2's rows further down.
                foreach (FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row in currentLog1.DataTable)
                {
                    line.Add(
                        row[0],
                        row[GetSelectedColumnIndex()]
                    );
                }
                overlayGraph.GraphLines[1] = line;
            }

            if (currentLog2 != null)
            {
                IGraphLine source = overlayGraph.GraphLines[0];

                CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA line = new CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA(overlayGraph)
                {
                    LineColor = source.LineColor,
                    LineVisible = source.LineVisible,
                    LineStyle = source.LineStyle,
                    PointsFillColor = source.PointsFillColor,
                    PointsShape = source.PointsShape,
                    PointsSize = source.PointsSize,
                    PointsLineColor = source.PointsLineColor,
                    PointsVisible = source.PointsVisible,
                    FillAlpha = source.FillAlpha,
                    FillBaseline = source.FillBaseline,
                    FillColor = source.FillColor,
                    FillVisible = source.FillVisible,
                    LineWidth = source.LineWidth,
                    Name = source.Name
                };
                foreach (FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row in currentLog2.DataTable)
                {
                    line.Add(
                        row[0],
                        row[GetSelectedColumnIndex()]
                    );
                }
                overlayGraph.GraphLines[0] = line;
            }
            // AutoScale can change the x axis range and therefore AnnotationHalfWidth, so the band
            // is repositioned after it. For example, a range of 450 gives a half width of 0.5.
            overlayGraph.AutoScale();
            (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Left =
                depth - AnnotationHalfWidth;
            (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Right =
                depth + AnnotationHalfWidth;
            UpdateStitchedGraph();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateStitchedGraph()
        {
            // The stitched line is cleared and refilled on each call rather than updated. Left +
            // AnnotationHalfWidth equals depth, so log 1 supplies rows with x ≤ depth and log 2
            // rows with x > depth. With depth 100, log 1's row at 100 is kept and log 2's row at
            // 100 is dropped.
            stitchedGraph.GraphLines[0].Clear();
            if (currentLog1 != null)
            {
                foreach (FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row in currentLog1.DataTable)
                {
                    if (row[0] <= (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Left + AnnotationHalfWidth)
                    {
                        ((IDictionary<float, float>)stitchedGraph.GraphLines[0]).Add(row[0],
                            row[GetSelectedColumnIndex()]);
                    }
                }
            }

            // The strict comparison means the two logs never supply the same x value to the
            // stitched line.
            if (currentLog2 != null)
            {
                foreach (FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row in currentLog2.DataTable)
                {
                    if (row[0] > (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Left + AnnotationHalfWidth)
                    {
                        ((IDictionary<float, float>)stitchedGraph.GraphLines[0]).Add(row[0],
                            row[GetSelectedColumnIndex()]);
                    }
                }
            }

            // The stitched graph copies both axis ranges of the overlay, so the joined line lines
            // up with the two source lines above it.
            stitchedGraph.XAxis.Max = overlayGraph.XAxis.Max;
            stitchedGraph.XAxis.Min = overlayGraph.XAxis.Min;
            stitchedGraph.YAxis.Max = overlayGraph.YAxis.Max;
            stitchedGraph.YAxis.Min = overlayGraph.YAxis.Min;

            // Every depth or data change ends here, so the screen always shows the latest stitch.
            RenderGraphs();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RenderGraphs()
        {
            // Axis titles are set only once a log is loaded. The x axis is named after the
            // DistanceForward column, and both y axes after the column picked in the combo box.
            if (currentLog1 != null)
            {
                stackedGraph.XAxis.Text =
                    columnProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.DistanceForward].Name;
                stackedGraph.XAxis.UnitText =
                    columnProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.DistanceForward].EnglishUnit.Symbol;
                overlayGraph.YAxis.Text = columnProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[GetSelectedColumnType()].Name;
                overlayGraph.YAxis.UnitText = columnProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[GetSelectedColumnType()].EnglishUnit.Symbol;
                stitchedGraph.YAxis.Text = columnProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[GetSelectedColumnType()].Name;
                stitchedGraph.YAxis.UnitText = columnProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[GetSelectedColumnType()].EnglishUnit.Symbol;
            }
            else if (currentLog2 != null)
            {
                stackedGraph.XAxis.Text =
                    columnProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.DistanceForward].Name;
                stackedGraph.XAxis.UnitText =
                    columnProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.DistanceForward].EnglishUnit.Symbol;
                overlayGraph.YAxis.Text = columnProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[GetSelectedColumnType()].Name;
                overlayGraph.YAxis.UnitText = columnProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[GetSelectedColumnType()].EnglishUnit.Symbol;
                stitchedGraph.YAxis.Text = columnProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[GetSelectedColumnType()].Name;
                stitchedGraph.YAxis.UnitText = columnProvider.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[GetSelectedColumnType()].EnglishUnit.Symbol;
            }

            // The designer's first client size leaves no room right of the controls; nothing is
            // drawn until the form has its real size.
            if (GraphBounds.Width < 1 || GraphBounds.Height < 1) { return; }
            // The previous bitmap is disposed before a new one replaces it, since each call
            // allocates one of the current size.
            if (graphImage != null)
            {
                graphImage.Dispose();
            }

            // The bitmap is sized to GraphBounds, and PaintGraph later draws it into exactly that
            // rectangle.
            graphImage = new Bitmap((int) GraphBounds.Width,
                (int) GraphBounds.Height);
            Graphics g = Graphics.FromImage(graphImage);
            // The form's background colour is filled in first, so areas the graphs leave empty
            // match the rest of the form.
            g.FillRectangle(new SolidBrush(BackColor), 0, 0, graphImage.Width,
                graphImage.Height);
            stackedGraph.Draw(g,
                new RectangleF(0f, 0f, (float)graphImage.Width,
                    (float)graphImage.Height), true);
            // Copies the new image to the screen at once instead of waiting for the next paint
            // message.
            PaintGraph();
            g.Dispose();
        }
        /// <summary>
        /// Repaints the form
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PaintGraph()
        {
            // graphImage is null until RenderGraphs has run with a client area at least one pixel
            // in each direction.
            if (graphImage == null)
            {
                return;
            }

            // Drawing on a Graphics created for the form lets the image appear outside the paint
            // cycle.
            using (Graphics g = CreateGraphics())
            {
                g.DrawImage(graphImage, GraphBounds);
            }
        }

        /// <summary>
        /// Repaints the form
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PaintGraph(PaintEventArgs e)
        {
            // Called from OnPaintBackground, so the cached graphs reappear whenever the form is
            // repainted.
            if (graphImage == null)
            {
                return;
            }

            e.Graphics.DrawImage(graphImage, GraphBounds);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetSelectedColumnIndex()
        {
            // Log 1's column layout wins when both logs are loaded. With no log loaded, 0 is
            // returned, which is the column used as x everywhere.
            KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG fromdata = currentLog1 ?? currentLog2;
            if (fromdata == null)
            {
                return 0;
            }

            // The default branch serves index 3 and any other value as residual tension.
            switch (selectedColumn)
            {
                case 0: // Windlass
                    return fromdata.LogTypeSpecific.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().IndexOf(ColumnType.WindlassLoad);
                case 1: // Compression
                    return fromdata.LogTypeSpecific.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().IndexOf(ColumnType.CompressionPeak);
                case 2: // Traction
                    return fromdata.LogTypeSpecific.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().IndexOf(ColumnType.TractionPeak);
                default: // Residual
                    return fromdata.LogTypeSpecific.NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP().IndexOf(ColumnType.ResidualTension);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ColumnType GetSelectedColumnType()
        {
            // Maps the combo index to the column type used for the y axis titles; out-of-range
            // indexes fall back to residual tension.
            switch (selectedColumn)
            {
                case 0: // Windlass
                    return ColumnType.WindlassLoad;
                case 1: // Compression
                    return ColumnType.CompressionPeak;
                case 2: // Traction
                    return ColumnType.TractionPeak;
                case 3: // Residual
                    return ColumnType.ResidualTension;
            }
            return ColumnType.ResidualTension;
        }
        /// <summary>
        /// Render the graphs when log1data has changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleLog1DataChanged(object sender, EventArgs e)
        {
            // The sender is the new log 1 value; null (a cleared log) only clears its line.
            currentLog1 = sender as KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;
            if (currentLog1 == null) { overlayGraph.GraphLines[1].Clear(); UpdateStitchedGraph(); return; }
            // With no rows, only currentLog1 changes; the old line and depth stay as they were.
            if (currentLog1.DataTable.Count == 0)
            {
                return;
            }
            // Rows come from a log 1 file that has just been loaded, so the band starts at the
            // first row holding the peak of the selected column. For rows (10,3), (12,7), (14,7),
            // max is 7 and depth becomes 12.
            float max = currentLog1.DataTable.Max(x => x[GetSelectedColumnIndex()]);

            depth = currentLog1.DataTable.Where(x => x[GetSelectedColumnIndex()] == max).Select(x => x[0]).First();

            // From here on the steps are the same as the log 1 half of RebuildOverlayLines,
            // followed by repositioning the band after AutoScale.
            IGraphLine source = overlayGraph.GraphLines[1];

            CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA line = new CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA(overlayGraph)
            {
                LineColor = source.LineColor,
                LineVisible = source.LineVisible,
                LineStyle = source.LineStyle,
                PointsFillColor = source.PointsFillColor,
                PointsShape = source.PointsShape,
                PointsSize = source.PointsSize,
                PointsLineColor = source.PointsLineColor,
                PointsVisible = source.PointsVisible,
                FillAlpha = source.FillAlpha,
                FillBaseline = source.FillBaseline,
                FillColor = source.FillColor,
                FillVisible = source.FillVisible,
                LineWidth = source.LineWidth,
                Name = source.Name
            };
            foreach (FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row in currentLog1.DataTable)
            {
                line.Add(
                    row[0],
                    row[GetSelectedColumnIndex()]
                );
            }
            overlayGraph.GraphLines[1] = line;
            overlayGraph.AutoScale();
            (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Left =
                depth - AnnotationHalfWidth;
            (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Right =
                depth + AnnotationHalfWidth;
            UpdateStitchedGraph();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HandleLog2DataChanged(object sender, EventArgs e)
        {
            currentLog2 = sender as KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG;
            if (currentLog2 == null) { overlayGraph.GraphLines[0].Clear(); UpdateStitchedGraph(); return; }

            IGraphLine source = overlayGraph.GraphLines[0];

            CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA line = new CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA(overlayGraph)
            {
                LineColor = source.LineColor,
                LineVisible = source.LineVisible,
                LineStyle = source.LineStyle,
                PointsFillColor = source.PointsFillColor,
                PointsShape = source.PointsShape,
                PointsSize = source.PointsSize,
                PointsLineColor = source.PointsLineColor,
                PointsVisible = source.PointsVisible,
                FillAlpha = source.FillAlpha,
                FillBaseline = source.FillBaseline,
                FillColor = source.FillColor,
                FillVisible = source.FillVisible,
                LineWidth = source.LineWidth,
                Name = source.Name
            };
            foreach (FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL row in currentLog2.DataTable)
            {
                line.Add(
                    row[0],
                    row[GetSelectedColumnIndex()]
                );
            }

            overlayGraph.GraphLines[0] = line;
            overlayGraph.AutoScale();
            (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Left =
                depth - AnnotationHalfWidth;
            (overlayGraph.Annotations[0] as ELCOJHGCLDEPNPGDLECOILDIFANJECOEDJJP).Right =
                depth + AnnotationHalfWidth;
            UpdateStitchedGraph();
        }

        /// <summary>
        /// Cleans up any resources being used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Only components is released; the graphs, menus and cached bitmap are not disposed
            // here.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Raised by the property setters so that the labels bound in CreateBoundLabel can refresh.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged<TProp>(Expression<Func<BOEPPGMOIBPCOEHFBELPNHHBMCMPAOBDNDKA, TProp>> propExpr)
        {
            // The expression is turned into a property name by
            // DFDHCHFBEICJNEAPPMBAMKBFKIAIOANKAAPG.IIFBDJNEAOBENLOANCNJIMEKBMPGNIHJGPMM, which
            // keeps the names passed here checked by the compiler.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(
                DFDHCHFBEICJNEAPPMBAMKBFKIAIOANKAAPG.IIFBDJNEAOBENLOANCNJIMEKBMPGNIHJGPMM<BOEPPGMOIBPCOEHFBELPNHHBMCMPAOBDNDKA, TProp>(propExpr)));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void JGPHBEOHNKCJMMNGFFJNKOODPCNLGEAEAOKO.Show()
        {
            // Shown modally, so a caller using the interface's Show waits until the dialog is
            // closed.
            ShowDialog();
        }
        /// <summary>
        /// Gets the name of the log1.
        /// </summary>
        /// <value>The name of the log1.</value>
        public string Log1Name => Log1Data?.FilePath != null ? Path.GetFileName(Log1Data.FilePath) : "";

        /// <summary>
        /// Gets the name of the log2.
        /// </summary>
        /// <value>The name of the log2.</value>
        public string Log2Name => Log2Data?.FilePath != null ? Path.GetFileName(Log2Data.FilePath) : "";

        /// <summary>
        /// Gets the name of the output log.
        /// </summary>
        /// <value>The name of the output log.</value>
        public string OutputLogName => Path.GetFileName(OutputPath);
        /// <summary>
        /// Gets or sets the output path.
        /// </summary>
        /// <value>The output path.</value>
        public string OutputPath
        {
            get
            {
                // Null or empty is returned unchanged, so OutputLogName and Stitch_Click see no
                // output chosen.
                if (string.IsNullOrEmpty(outputPath))
                {
                    return outputPath;
                }

                // The extension comes from log 1 when it has a path, otherwise from log 2. For
                // example, "out.dat" with log 1 "a.csv" gives "out.csv".
                if (!string.IsNullOrEmpty(Log1Data?.FilePath))
                {
                    return Path.ChangeExtension(outputPath, Path.GetExtension(Log1Data.FilePath));
                }
                else if (!string.IsNullOrEmpty(Log2Data?.FilePath))
                {
                    return Path.ChangeExtension(outputPath, Path.GetExtension(Log2Data.FilePath));
                }

                return outputPath;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The raw value is stored as given; the extension swap happens only when the
                // property is read.
                outputPath = value;
                // Only the output label is notified; Log1Name and Log2Name do not depend on this
                // value.
                OnPropertyChanged(x => x.OutputLogName);
            }
        }
        /// <summary>
        /// Gets or sets the log1 data.
        /// </summary>
        /// <value>The log1 data.</value>
        public KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG Log1Data
        {
            get => log1Data;

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assigning the same object again is ignored, so no notification, event or graph
                // rebuild happens.
                if (ReferenceEquals(log1Data, value))
                {
                    return;
                }

                log1Data = value;

                // OutputLogName is notified as well because its extension depends on the log 1
                // file path.
                OnPropertyChanged(x => x.Log1Name);
                OnPropertyChanged(x => x.OutputLogName);

                // The new value is passed as sender; HandleLog1DataChanged reads the log from it.
                onLogData1Changed(log1Data, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Gets or sets the log2 data.
        /// </summary>
        /// <value>The log2 data.</value>
        public KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG Log2Data
        {
            get => log2Data;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (ReferenceEquals(log2Data, value))
                {
                    return;
                }

                // Stored before the notifications, so handlers reading Log2Name or OutputLogName
                // see the new file.
                log2Data = value;

                OnPropertyChanged(x => x.Log2Name);
                // OutputLogName is notified too, since the output extension can come from log 2
                // when log 1 has no path.
                OnPropertyChanged(x => x.OutputLogName);

                // Raises LogData2Changed with the new value as sender, which reaches
                // HandleLog2DataChanged through the subscription made in SetupForm.
                onLogData2Changed(log2Data, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Event handler for when the Log1Data property has changed.
        /// </summary>
        public event EventHandler LogData1Changed;
        /// <summary>
        /// Raises the <see cref="LogData1Changed"/> event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void onLogData1Changed(object sender, EventArgs e)
        {
            // The sender passed in, not this form, is forwarded to subscribers.
            LogData1Changed?.Invoke(sender, e);
        }
        /// <summary>
        /// Event handler for when the Log2Data property has changed.
        /// </summary>
        public event EventHandler LogData2Changed;
        /// <summary>
        /// Raises the <see cref="LogData2Changed"/> event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void onLogData2Changed(object sender, EventArgs e)
        {
            // The sender passed in, not this form, is forwarded, so subscribers receive the log 2
            // data itself.
            LogData2Changed?.Invoke(sender, e);
        }
        /// <summary>
        /// Gets or sets a reference to the command that browses the log file.
        /// </summary>
        /// <value>The file browse command.</value>
        public KIJGOKCBHGEPDOLPBLADAPADGJIIMMDBOKEP FileBrowseCommand { get; set; }
        /// <summary>
        /// Gets or sets a reference to the command that stitches the logs.
        /// </summary>
        /// <value>The <see cref="StitchRunner" />.</value>
        public NNICHDJPJABOFBPJECHHEFOKGICCEIAFNMLK StitchRunner { get; set; }
        /// <summary>
        /// Initializes the component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KPGPBOFKCKCHGCLBJEPCFCMJMHCNOEHIGNEB));
            SuspendLayout();
            ClientSize = new Size(282, 253);
            Icon = (Icon)resources.GetObject("$Icon1");
            Name = "LogStitcherForm";
            ResumeLayout(false);
        }
        /// <summary>
        /// Passed to the helper together with the browse button in the constructor, so the click
        /// handler is attached when the button is created.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WireLog1Browse(Button button)
        {
            button.Click += Log1Browse_Click;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Log1Browse_Click(object sender, EventArgs e)
        {
            // FileBrowseCommand must be assigned before any browse button is clicked; the browse
            // type tells it which of the three slots to fill.
            FileBrowseCommand.LogMapBrowse(LogStitcher.BrowseType.Log1);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WireLog2Browse(Button button)
        {
            button.Click += Log2Browse_Click;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Log2Browse_Click(object sender, EventArgs e)
        {
            FileBrowseCommand.LogMapBrowse(LogStitcher.BrowseType.Log2);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WireOutputBrowse(Button button)
        {
            button.Click += OutputBrowse_Click;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OutputBrowse_Click(object sender, EventArgs e)
        {
            FileBrowseCommand.LogMapBrowse(LogStitcher.BrowseType.Output);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WireStitch(Button button)
        {
            button.Click += Stitch_Click;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Stitch_Click(object sender, EventArgs e)
        {
            // The output path is compared with its extension already replaced, so choosing an
            // input file's name with another extension is still caught. A missing log or output
            // is left to the stitcher to report.
            if (OutputPath != null && (Log1Data?.FilePath == OutputPath || Log2Data?.FilePath == OutputPath))
            {
                // Shows an error and stops before the stitch when the output would overwrite an
                // input.
                MessageBox.Show("Output file cannot be the same as the Log1 or Log2 files.", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // StitchRunner must be assigned before this button is clicked.
            StitchRunner.Stitch();
        }
    }
}
