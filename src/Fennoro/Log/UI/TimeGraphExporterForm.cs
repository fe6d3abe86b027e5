/*
 * Shows a modal dialog in which the user picks an export size, an optional range of graphs from
 * two drop-down lists, and a font size, with a live preview drawn by the supplied exporter. The
 * caller sets graph names, size limits, units and the exporter through the public members before
 * showing it. Setting GraphNames refills both lists and lays the form out again. When an exporter
 * is set, edits to the size boxes and list changes redraw the preview bitmap. A list change that
 * makes the range longer than MaxGraphRangeCount moves the other list back within the limit, and
 * each list change raises GraphRangeChanged. OK closes the dialog only when both size fields parse
 * and meet MinExportSize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Fennoro.Log.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using ITimeGraphExporterForm = ECUFlasher.Logger.IExportSizeView;
using TimeGraphExporter = ECUFlasher.Logger.IGraphExporter;
using TimeGraphInfo = ECUFlasher.Logger.GraphExportOptions;
using UnitManager = Fennoro.Log.Data.Providers.Masked.IMaskedDataProvider;
using MonitorInvokeProvider = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN;

namespace Fennoro.Log.UI
{
    public class TimeGraphExporterForm : Form, ITimeGraphExporterForm
    {
        private Label labelFrom;
        private ComboBox comboFrom;
        private Label labelTo;
        private ComboBox comboTo;
        private Label labelSize;
        private TextBox txtWidth;
        private Label labelX;
        private TextBox txtHeight;
        private Label labelUnits;
        private Label labelZoom;
        private Panel panelImage;
        private PictureBox imageBox;
        private TimeGraphExporter exporter;
        private UnitManager unitMgr;
        private Button btnZoomMinus;
        private Button btnZoomPlus;
        /// <summary>
        /// Font size passed to the exporter for the preview. It starts at the default font size,
        /// and GenerateExportExample clamps it between 5 and a limit derived from the preview size.
        /// </summary>
        private float graphFontSize;
        private Button btnOk;
        private Button btnCancel;
        private MonitorInvokeProvider invoker;
        /// <summary>
        /// Lower bound for both size fields, starting at 0 x 0. The ExportSize setter and the OK
        /// check enforce it; typing in the boxes does not.
        /// </summary>
        private SizeF minExportSize;
        private List<string> graphNames;

        /// <summary>
        /// Backing delegate for GraphRangeChanged, replaced only through the compare-exchange loops
        /// in the event accessors.
        /// </summary>
        private EventHandler rangeChangedEvent;

        public float GraphFontSize
        {
            get { return graphFontSize; }
        }

        /// <summary>
        /// The start/end labels and lists start hidden and are shown by OnLayout once GraphNames
        /// has items. The range limit starts at 100.
        /// </summary>
        public TimeGraphExporterForm()
        {
            labelFrom = new Label() { Text = Uig.Text.TxtStart, Visible = false };
            comboFrom = new ComboBox() { Visible = false, DropDownStyle = ComboBoxStyle.DropDownList };
            labelTo = new Label() { Text = Uig.Text.TxtEnd, Visible = false };
            comboTo = new ComboBox() { Visible = false, DropDownStyle = ComboBoxStyle.DropDownList };
            labelSize = new Label() { Text = Uig.Text.TxtSize + ":" };
            txtWidth = new TextBox();
            labelX = new Label() { Text = Uig.Text.TxtUnitSizeDim + ":" };
            txtHeight = new TextBox();
            labelUnits = new Label();
            panelImage = new Panel();
            imageBox = new PictureBox();
            btnZoomPlus = new Button() { Text = Uig.Text.TxtPlus };
            btnZoomMinus = new Button() { Text = Uig.Text.TxtMinus };
            graphFontSize = DefaultFont.Size;
            btnOk = new Button() { Text = Uig.Text.TxtOk, DialogResult = DialogResult.OK };
            btnCancel = new Button() { Text = Uig.Text.TxtCancel, DialogResult = DialogResult.Cancel };
            invoker = new MonitorInvokeProvider();
            minExportSize = new SizeF(0, 0);
            graphNames = new List<string>();
            rangeRefreshNumber = 100;

            labelFrom.Size = labelFrom.PreferredSize;
            labelTo.Size = labelTo.PreferredSize;

            using (Graphics g = CreateGraphics())
            {
                // The width box is four times the value MeasureStringEx returns for the form font,
                // and the height box copies that size.
                txtWidth.Size = new Size((int)Math.Ceiling(4 * g.MeasureStringEx(Font)), txtWidth.PreferredHeight);
            }
           
            txtHeight.Size = txtWidth.Size;
            labelX.Size = labelX.PreferredSize;
            labelSize.Size = labelSize.PreferredSize;

            // Both buttons take Cancel's preferred size so the pair matches.
            btnOk.Size = btnCancel.Size = btnCancel.PreferredSize;

            // Enter and Escape map to OK and Cancel. OK's DialogResult closes the dialog unless
            // OnBtnOkClicked resets it.
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;

            // These range-limit handlers are attached before the preview handlers on the same
            // events, so they run first on each selection change.
            comboFrom.SelectedIndexChanged += OnComboFromSelectedIndexChanged;
            comboTo.SelectedIndexChanged += OnComboToSelectedIndexChanged;

            btnOk.Click += OnBtnOkClicked;

            // This first layout runs with no graph names, so the size row is placed at the top and
            // the range controls stay hidden.
            this.SuspendLayout();

            this.Text = Uig.Text.TxtExportDialog;
            ShowInTaskbar = MinimizeBox = MaximizeBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Controls.AddRange(new Control[]
            {
                labelFrom, comboFrom, labelTo, comboTo,
                labelSize, txtWidth, labelX, txtHeight, labelUnits,
                btnCancel, btnOk, panelImage, btnZoomMinus, btnZoomPlus
            });

            this.ResumeLayout(false);
            this.PerformLayout();


            // The text box handlers are attached after the first layout. From then on, each edit
            // refreshes the preview.
            txtWidth.TextChanged += OnTxtWidthChanged;
            txtHeight.TextChanged += OnTxtHeightChanged;

            comboFrom.SelectedIndexChanged += UpdatePreviewOnComboFromChanged;
            comboTo.SelectedIndexChanged += UpdatePreviewOnComboToChanged;

            btnZoomMinus.Click += OnZoomMinusClicked;
            btnZoomPlus.Click += OnZoomPlusClicked;
        }

        /// <summary>
        /// The exporter must be set before any preview is drawn. OnLayout and the change handlers
        /// check only exporter, while GenerateExportExample also reads unitMgr.
        /// </summary>
        public void UseExporterAndUnits(TimeGraphExporter e, UnitManager m)
        {
            exporter = e;
            unitMgr = m;
        }

        bool ITimeGraphExporterForm.Show()
        {
            // Returns true only when the dialog was closed with OK, which OnBtnOkClicked allows
            // only for valid sizes.
            return ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }

        public SizeF ExportSize
        {
            get
            {
                float x;
                // Text that fails to parse becomes NaN, which TryAndValidateSizeFields rejects.
                if (!Single.TryParse(txtWidth.Text, out x)) x = float.NaN;
                float y;
                if (!Single.TryParse(txtHeight.Text, out y)) y = float.NaN;
                return new SizeF(x, y);
            }
            set
            {
                // Throws before writing anything if either side is below the minimum. Writing the
                // text fires the TextChanged handlers, which redraw the preview.
                if (value.Width < minExportSize.Width ||
                    value.Height < minExportSize.Height) throw new ArgumentOutOfRangeException();
                
                txtWidth.Text = value.Width.ToString();
                txtHeight.Text = value.Height.ToString();
            }
        }

        public SizeF MinExportSize
        {
            get { return minExportSize; }
            set
            {
                // Zero is accepted and only negative sides are rejected. The new minimum is not
                // checked against the sizes already typed in the boxes.
                if (value.Width < 0 || value.Height < 0) throw new ArgumentOutOfRangeException();
                minExportSize = value;
            }
        }

        public IEnumerable<string> GraphNames
        {
            get { return graphNames.AsReadOnly(); }
            set 
            {
                // Null clears the list just as an empty sequence does. The lists are rebuilt in
                // either case, and with no names that rebuild only lays the form out again.
                graphNames.Clear();
                if (value != null)
                    graphNames.AddRange(value);

                RebuildComboSelectionLists(); 

            }
        }

        public int GraphRangeStart
        {
            // Takes the lower of the two selections, so the start and end lists may be picked in
            // either order.
            get { return Math.Min(comboFrom.SelectedIndex, comboTo.SelectedIndex); }
            set
            {
                if (graphNames.Count == 0) throw new InvalidOperationException();
                // Keeps the current span: with from at 2 and to at 6 (diff 4), setting 5 selects
                // from 5 and to min(9, last index). Both assignments go as one delegate to the
                // invoker's INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC.
                int diff = comboTo.SelectedIndex - comboFrom.SelectedIndex;
                invoker.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() =>
                    {
                        comboFrom.SelectedIndex = value;
                        comboTo.SelectedIndex = Math.Min(value + diff, comboTo.Items.Count - 1);
                    });
            }
        }

        public int GraphRangeCount
        {
            // The count includes both ends, so from 3 to 7, or from 7 to 3, gives 5.
            get { return Math.Abs(comboTo.SelectedIndex - comboFrom.SelectedIndex) + 1; }
            set
            {
                if (graphNames.Count == 0) throw new InvalidOperationException();
                // Only counts from 1 to the current maximum are accepted; the end is placed
                // relative to the start combo and clamped to the last item.
                if (value < 1 || value > MaxGraphRangeCount) throw new ArgumentOutOfRangeException();

                // With from at 3 and a value of 5, to becomes 7. With only 6 items it becomes 5,
                // so the resulting count can be smaller than requested.
                invoker.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() => comboTo.SelectedIndex = Math.Min(comboFrom.SelectedIndex + (value - 1), comboTo.Items.Count - 1));
            }
        }

        public event EventHandler GraphRangeChanged
        {
            add
            {
                // Reads the delegate, builds the combined delegate and swaps it in only if no
                // other thread replaced the field in the meantime. Otherwise the loop retries with
                // the newer value.
                EventHandler current = rangeChangedEvent;
                EventHandler previous;
                do
                {
                    previous = current;
                    current = Interlocked.CompareExchange(ref rangeChangedEvent, (EventHandler)Delegate.Combine(previous, value), previous);
                } while (current != previous);
            }
            remove
            {
                // Uses the same retry loop as add, but with Delegate.Remove.
                EventHandler current = rangeChangedEvent;
                EventHandler previous;
                do
                {
                    previous = current;
                    current = Interlocked.CompareExchange(ref rangeChangedEvent, (EventHandler)Delegate.Remove(previous, value), previous);
                } while (current != previous);
            }
        }

        protected virtual void OnGraphRangeChanged()
        {
            // Raised by both list handlers after any range correction has been requested, with the
            // form as sender.
            if (rangeChangedEvent != null) rangeChangedEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// Backing value of MaxGraphRangeCount. AdjustComboFrom and AdjustComboTo also use it as
        /// the span they restore. It defaults to 100.
        /// </summary>
        private int rangeRefreshNumber;
        public int MaxGraphRangeCount
        {
            get { return rangeRefreshNumber; }
            set
            {
                if (graphNames.Count == 0) throw new InvalidOperationException();
                if (value <= 0) throw new ArgumentOutOfRangeException();
                // Lowering the limit below the current count trims the range at once through the
                // GraphRangeCount setter, which moves the end list: with a count of 10 and a new
                // limit of 4, to is set to from + 3.
                rangeRefreshNumber = value;
                if (value < GraphRangeCount)
                    GraphRangeCount = value;
            }
        }

        public string SizeUnits
        {
            get { return labelUnits.Text; }
            set
            {
                // The units label ends the size row and can widen the form, so it is resized and
                // the form is laid out again. The warning messages also use this text.
                labelUnits.Text = value;
                labelUnits.Size = labelUnits.PreferredSize;
                PerformLayout();
            }
        }

        private void RebuildComboSelectionLists()
        {
            // With no names, only layout runs, and it hides the range row.
            if (graphNames.Count == 0)
            {
                PerformLayout();
                return;
            }

            object[] listItems = null;
            int maxWidth = 0;
            using (Graphics g = CreateGraphics())
            {
                const int MaxAllowedWidth = 10;
                // Items are trimmed to ten times the value MeasureStringEx returns for the form
                // font.
                int maxAllowedWidth = (int)Math.Ceiling(MaxAllowedWidth * g.MeasureStringEx(Font));

                var getTrimmedString = new Func<string, string>(s => TextHelper.TrimToLength(s, g, Font, maxAllowedWidth));
                // Appends the TwoPoints text to each item whose name at the same position is not
                // empty.
                var getGraphWithIndex = new Func<string, int, string>((s, ind) => String.IsNullOrEmpty(graphNames[ind]) ? s : s + Uig.Text.TwoPoints);

                // An empty name becomes its zero-based index; any other name is formatted with
                // TxtGraphWithIndex using its one-based index. For names ["", "Speed"], the first
                // item is "0" and the second formats 2 and Speed. Each item is then trimmed and
                // given the suffix.
                var list = graphNames.Select((s, ind) => String.IsNullOrEmpty(s) ? ind.ToString() : String.Format(Uig.Text.TxtGraphWithIndex, ind + 1, s))
                    .Select(getTrimmedString)
                    .Select(getGraphWithIndex)
                    .ToList();

                listItems = list.Cast<object>().ToArray();
                // The widest finished item, suffix included, sets the drop-down width of the start
                // list.
                maxWidth = list.Max(s => (int)Math.Ceiling(g.MeasureString(s, Font).Width));
            }

            // Both lists get the same item array and size, passed as one delegate to
            // INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC. Clearing the items leaves both lists with no
            // selection.
            invoker.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(() =>
            {
                comboFrom.Items.Clear();
                comboFrom.Items.AddRange(listItems);
                comboTo.Items.Clear();
                comboTo.Items.AddRange(listItems);
                comboFrom.DropDownWidth = maxWidth;
                comboFrom.Height = comboFrom.PreferredHeight;
                comboTo.Size = comboFrom.Size;
                
            });

            PerformLayout();
        }

        /// <summary>
        /// Places the controls by hand, top to bottom: the optional range row, the size row, the
        /// zoom row and preview when an exporter exists, then the buttons. It then sizes the form
        /// to fit.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs layoutEventArgs)
        {
            // Layout can run before the constructor adds the controls. In that case only the base
            // layout runs.
            if (Controls.Count == 0)
            {
                base.OnLayout(layoutEventArgs);
                return;
            }

            const int Margin = 15;
            const int SmallMargin = 8;

            int maxWidth = 0;
            if (graphNames.Count > 0)
            {

                // This is the right edge of the label column. Labels are right-aligned to it, so
                // the wider of the start and size labels decides where the lists and size boxes
                // begin.
                int multiplyX = Margin + Math.Max(labelFrom.Width, labelSize.Width);

                // The label is centred vertically against the list next to it.
                labelFrom.Location = new Point(multiplyX - labelFrom.Width, Margin + (comboFrom.Height - labelFrom.Height) / 2);

                comboFrom.Location = new Point(labelFrom.Right + SmallMargin, Margin);
                labelTo.Location = new Point(comboFrom.Right + SmallMargin / 2, labelFrom.Top);
                comboTo.Location = new Point(labelTo.Right + SmallMargin / 2, comboFrom.Top);
                // The form's width starts from the range row and later grows for the units label
                // and the button pair.
                maxWidth = comboTo.Right;


                labelFrom.Visible = comboFrom.Visible = labelTo.Visible = comboTo.Visible =  true;

                txtWidth.Location = new Point(multiplyX + SmallMargin, comboFrom.Bottom + SmallMargin);
                labelSize.Location = new Point(multiplyX - labelSize.Width, txtWidth.Top + (txtWidth.Height - labelSize.Height) / 2);
            }
            else
            {
                labelFrom.Visible =  comboFrom.Visible = labelTo.Visible = comboTo.Visible = false;

                // Without a range row, the size row moves to the top with its label at the left
                // margin.
                labelSize.Location = new Point(Margin, Margin + (txtWidth.Height - labelSize.Height) / 2);
                txtWidth.Location = new Point(labelSize.Right + SmallMargin, Margin);
            }

            labelX.Location = new Point(txtWidth.Right + SmallMargin / 2, labelSize.Top);
            txtHeight.Location = new Point(labelX.Right + SmallMargin / 2, txtWidth.Top);
            labelUnits.Location = new Point(txtHeight.Right + SmallMargin / 2, labelSize.Top);
            maxWidth = Math.Max(maxWidth, labelUnits.Right);

            // Keeps room for both buttons side by side plus the margins.
            maxWidth = Math.Max(maxWidth, Margin + SmallMargin + 2 * btnOk.Width);

            if (exporter != null)
            {
                // The zoom label is made once; later layout passes only move it.
                if (labelZoom == null)
                {
                    labelZoom = new Label() { Text = Uig.Text.TxtZoom, TextAlign = ContentAlignment.MiddleRight };
                    Controls.Add(labelZoom);
                }
                // The zoom label takes the start label's left edge and width, so it lines up with
                // the label column.
                labelZoom.Left = labelFrom.Left;
                labelZoom.Width = labelFrom.Width;
                labelZoom.Top = txtWidth.Bottom + Margin;
                btnZoomMinus.Location = new Point(labelZoom.Right + Margin, txtWidth.Bottom + Margin);
                btnZoomMinus.Size = new Size(35, btnZoomMinus.PreferredSize.Height);
                btnZoomPlus.Location = new Point(btnZoomMinus.Right + Margin, btnZoomMinus.Top);
                btnZoomPlus.Size = btnZoomMinus.Size;
                // The preview panel is fixed at 400 x 400 and scrolls. The bitmap is regenerated
                // on every layout pass, and the picture box takes the bitmap's natural size.
                panelImage.Location = new Point(Margin, btnZoomMinus.Bottom + Margin);
                panelImage.AutoScroll = true;
                imageBox.Image = GenerateExportExample();
                imageBox.Size = imageBox.PreferredSize;
                panelImage.Size = new Size(400, 400);
                panelImage.Controls.Add(imageBox);
                // OK is right-aligned to the widest row, and Cancel sits to its left with a small
                // gap.
                btnOk.Location = new Point(maxWidth - btnOk.Width, panelImage.Bottom + Margin);
                btnCancel.Location = new Point(btnOk.Left - (SmallMargin + btnCancel.Width), btnOk.Top);
            }
            else
            {
                btnOk.Location = new Point(maxWidth - btnOk.Width, txtWidth.Bottom + Margin);
                btnCancel.Location = new Point(btnOk.Left - (SmallMargin + btnCancel.Width), btnOk.Top);
            }

            SuspendLayout();

            // The client area is sized from the preview panel's right edge and OK's bottom edge,
            // each plus the margin.
            if (panelImage != null)
                ClientSize = new Size(panelImage.Right + Margin, btnOk.Bottom + Margin);
            else
                ClientSize = new Size(btnOk.Right + Margin, btnOk.Bottom + Margin);

            ResumeLayout(false);

            base.OnLayout(layoutEventArgs);
        }

        /// <summary>
        /// Renders a preview of the export at 65 pixels per inch. As side effects, it clamps
        /// graphFontSize and enables or disables the zoom buttons.
        /// </summary>
        private Bitmap GenerateExportExample()
        {
            float width, height;
            // Unparsable values, or values of 2 or less, become 3. The next line caps each side at
            // 50.
            if (!Single.TryParse(txtWidth.Text, out width) || width <= 2)
                width = 3;
            if (!Single.TryParse(txtHeight.Text, out height) || height <= 2)
                height = 3;

            SizeF size = new SizeF(width > 50 ? 50 : width, height > 50 ? 50 : height);

            // In metric mode the values are treated as centimetres and converted, then floored at
            // 3: 20 x 10 becomes about 7.87 x 3.94.
            if (unitMgr.DefaultUnitType == UnitSystem.Metric)
            {
                // Convert size to inches;
                size.Width /= 2.54f;
                size.Height /= 2.54f;

                if (size.Width < 3) size.Width = 3;
                if (size.Height < 3) size.Height = 3;
            }

            // The font limit is twice the whole part of the smaller side, so 3.94 gives 6.
            float maxSize = (float)Math.Floor(Math.Min(size.Width, size.Height)) * 2;

            // At either limit, the font size is clamped and the matching button is disabled, so
            // zoom clicks past a limit are undone on the next redraw.
            if (graphFontSize >= maxSize)
            {
                btnZoomPlus.Enabled = false;
                graphFontSize = maxSize;
            }
            else
                btnZoomPlus.Enabled = true;

            if (graphFontSize <= 5)
            {
                btnZoomMinus.Enabled = false;
                graphFontSize = 5;
            }
            else
                btnZoomMinus.Enabled = true;

            var options = new TimeGraphInfo()
            {
                RangeCount = GraphRangeCount <= 0 ? 0 : GraphRangeCount,
                RangeStart = GraphRangeStart <= 0 ? 0 : GraphRangeStart,
                Size = size
            };

            bool transparent = false;
            // At 65 pixels per inch, 7.87 x 3.94 gives a 512 x 256 bitmap.
            Bitmap result = new Bitmap((int)Math.Ceiling(options.Size.Width * 65), (int)Math.Ceiling(options.Size.Height * 65), transparent ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb);
            result.SetResolution(65, 65);

            using (Graphics g = Graphics.FromImage(result))
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                // Document units are 1/300 inch, so a page scale of 3 makes one page unit 1/100
                // inch.
                g.PageUnit = GraphicsUnit.Document;
                g.PageScale = 3;


                using (Region region = new Region())
                {
                    // An infinite region covers the whole bitmap, so every pixel starts out white.
                    region.MakeInfinite();
                    using (var brush = new SolidBrush(transparent ? Color.FromArgb(0, Color.White) : Color.White))
                        g.FillRegion(brush, region);
                }
                // Converts the bitmap's size to hundredths of an inch at 65 dpi. For a 512-pixel
                // width this gives about 788 units, the full width.
                RectangleF boundingRect = new RectangleF(0, 0, result.PhysicalDimension.Width * 100 / 65, result.PhysicalDimension.Height * 100 / 65);
        
                // The exporter draws into that rectangle with the chosen range, the preview size
                // and the current font size.
                exporter.Graph.DrawGraph(g, boundingRect, options, this.graphFontSize);
   
            }

            return result;
        }

        private void OnZoomPlusClicked(object sender, EventArgs e)
        {
            // No bound is checked here. GenerateExportExample clamps the value and disables this
            // button at the limit.
            graphFontSize++;

            if (exporter != null)
                imageBox.Image = GenerateExportExample();

            // The picture box is resized even when no exporter exists to replace the image.
            imageBox.Size = imageBox.PreferredSize;
        }

        private void OnZoomMinusClicked(object sender, EventArgs e)
        {
            // GenerateExportExample raises anything below 5 back to 5 when an exporter is set.
            if (graphFontSize > 1)
                graphFontSize--;

            if (exporter != null)
                imageBox.Image = GenerateExportExample();

            imageBox.Size = imageBox.PreferredSize;
        }

        private void OnBtnOkClicked(object sender, EventArgs e)
        {
            // Setting None cancels the close that the OK button's DialogResult would cause. The
            // dialog stays open with focus on the failing field.
            if (!TryAndValidateSizeFields())
                DialogResult = System.Windows.Forms.DialogResult.None;
        }

        private void OnComboToSelectedIndexChanged(object sender, EventArgs e)
        {
            // If the range has grown past the limit, ValidateComboFrom is passed to the invoker's
            // GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP to move the start list. The event is raised in
            // either case.
            if (GraphRangeCount > MaxGraphRangeCount)
                invoker.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(ValidateComboFrom);
            OnGraphRangeChanged();
        }

        private void OnComboFromSelectedIndexChanged(object sender, EventArgs e)
        {
            // The mirror of the end-list handler: here the end list is moved back within the
            // limit.
            if (GraphRangeCount > MaxGraphRangeCount)
                invoker.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(ValidateComboTo);
            OnGraphRangeChanged();
        }

        private bool TryAndValidateSizeFields()
        {
            var size = ExportSize;
            // A NaN width fails the same way as one below the minimum. The message shows the
            // minimum and the units text.
            if (Single.IsNaN(size.Width) || size.Width < minExportSize.Width)
            {
                MessageBox.Show(String.Format(Uig.Text.WarnCutoffBigger, minExportSize.Width, SizeUnits), Uig.Text.TxtWarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtWidth.Focus();
                return false;
            }

            if (Single.IsNaN(size.Height) || size.Height < minExportSize.Height)
            {
                MessageBox.Show(String.Format(Uig.Text.WarnCutoffTaller, minExportSize.Height, SizeUnits), Uig.Text.TxtWarningCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtHeight.Focus();
                return false;
            }

            return true;
        }

        private void OnTxtWidthChanged(object sender, EventArgs e)
        {
            // Refreshes the preview for the new width. The height box and both lists use identical
            // handlers.
            if (exporter != null)
            imageBox.Image = GenerateExportExample();
            imageBox.Size = imageBox.PreferredSize;

        }

        private void OnTxtHeightChanged(object sender, EventArgs e)
        {
            if (exporter != null)
            imageBox.Image = GenerateExportExample();
            imageBox.Size = imageBox.PreferredSize;
        }

        private void UpdatePreviewOnComboFromChanged(object sender, EventArgs e)
        {
            // The same refresh for a start-list change. It runs after the range-limit handler
            // attached earlier.
            if (exporter != null)
            imageBox.Image = GenerateExportExample();
            imageBox.Size = imageBox.PreferredSize;
        }

        private void UpdatePreviewOnComboToChanged(object sender, EventArgs e)
        {
            if (exporter != null)
            imageBox.Image = GenerateExportExample();
            imageBox.Size = imageBox.PreferredSize;
        }

        private void ValidateComboFrom()
        {
            // Passes AdjustComboFrom to the invoker's INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC.
            invoker.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(AdjustComboFrom);
        }

        private void AdjustComboFrom()
        {
            // Moves the start so the range spans exactly rangeRefreshNumber items on the end's
            // side. With a limit of 100, to at 150 and from at 10, from becomes 51; if to is below
            // from, from becomes to + 99. The resulting change event finds the count at the limit
            // and requests no further adjustment.
            if (comboTo.SelectedIndex > comboFrom.SelectedIndex)
                comboFrom.SelectedIndex = comboTo.SelectedIndex - rangeRefreshNumber + 1;
            else
                comboFrom.SelectedIndex = comboTo.SelectedIndex + rangeRefreshNumber - 1;

        }

        private void ValidateComboTo()
        {
            invoker.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(AdjustComboTo);
        }

        private void AdjustComboTo()
        {
            // The mirror of AdjustComboFrom: with a limit of 100 and from at 150 above to, to
            // becomes 51; otherwise to becomes from + 99.
            if (comboFrom.SelectedIndex > comboTo.SelectedIndex)
                comboTo.SelectedIndex = comboFrom.SelectedIndex - rangeRefreshNumber + 1;
            else
                comboTo.SelectedIndex = comboFrom.SelectedIndex + rangeRefreshNumber - 1;
        }
    }
}
