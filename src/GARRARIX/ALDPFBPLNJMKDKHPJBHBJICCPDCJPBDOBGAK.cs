using System;
using System.Drawing;
using System.Windows.Forms;
using Fennoro.Apps.DisplayLog;

namespace GARRARIX
{
    /// <summary>
    /// The image-export options dialog of the viewer window: the image size (the page, the
    /// graph's own size or a custom size, in pixels or inches), the resolution (screen 96 dpi,
    /// print 300 dpi or custom) and, when the caller offers ranges (the graphs of a stack), which
    /// ones go into the image (first one and how many, up to a maximum).
    /// </summary>
    public class ALDPFBPLNJMKDKHPJBHBJICCPDCJPBDOBGAK : Form
    {
        private const float ScreenDpi = 96f;
        private const float PrintDpi = 300f;
        private readonly ComboBox sizeChoice = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        private readonly NumericUpDown widthBox = new NumericUpDown { Maximum = 100000, DecimalPlaces = 2, Width = 80 };
        private readonly NumericUpDown heightBox = new NumericUpDown { Maximum = 100000, DecimalPlaces = 2, Width = 80 };
        private readonly ComboBox unitChoice = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 80 };
        private readonly ComboBox dpiChoice = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
        private readonly NumericUpDown dpiBox = new NumericUpDown { Minimum = 10, Maximum = 2400, Value = 96, Width = 80 };
        private readonly ComboBox rangeStartChoice = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly NumericUpDown rangeLengthBox = new NumericUpDown { Minimum = 1, Width = 80 };
        private readonly Label rangeLabel = new Label { Text = "Graphs from / count:", AutoSize = true };
        private string[] rangeNames;
        private int maxRangeLength = int.MaxValue;
        private SizeF pageSizePx;
        private SizeF imageSizePx;
        private GraphicsUnit unit = GraphicsUnit.Pixel;

        public ALDPFBPLNJMKDKHPJBHBJICCPDCJPBDOBGAK()
        {
            Text = "Export image";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            sizeChoice.Items.AddRange(new object[] { "Page", "Graph", "Custom" });
            unitChoice.Items.AddRange(new object[] { "Pixels", "Inches" });
            dpiChoice.Items.AddRange(new object[] { "Screen (96 dpi)", "Print (300 dpi)", "Custom" });
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            AcceptButton = ok;
            CancelButton = cancel;
            FlowLayoutPanel rows = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
            rows.Controls.Add(Row(new Label { Text = "Size:", AutoSize = true }, sizeChoice, widthBox, heightBox, unitChoice));
            rows.Controls.Add(Row(new Label { Text = "Resolution:", AutoSize = true }, dpiChoice, dpiBox));
            rows.Controls.Add(Row(rangeLabel, rangeStartChoice, rangeLengthBox));
            rows.Controls.Add(Row(ok, cancel));
            Controls.Add(rows);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            sizeChoice.SelectedIndexChanged += delegate { ShowSize(); };
            unitChoice.SelectedIndexChanged += delegate { unit = unitChoice.SelectedIndex == 1 ? GraphicsUnit.Inch : GraphicsUnit.Pixel; ShowSize(); };
            dpiChoice.SelectedIndexChanged += delegate { dpiBox.Enabled = dpiChoice.SelectedIndex == 2; if (dpiChoice.SelectedIndex < 2) { dpiBox.Value = (decimal)(dpiChoice.SelectedIndex == 0 ? ScreenDpi : PrintDpi); } };
            sizeChoice.SelectedIndex = 0;
            unitChoice.SelectedIndex = 0;
            dpiChoice.SelectedIndex = 0;
            HDOFIIKCLNOKCJBNNBEDOEGLEEKFKPLNEIDB(null);
        }

        private static FlowLayoutPanel Row(params Control[] controls)
        {
            FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            row.Controls.AddRange(controls);
            return row;
        }

        /// <summary>Shows the chosen preset in the chosen unit; Custom leaves the boxes editable.</summary>
        private void ShowSize()
        {
            bool custom = sizeChoice.SelectedIndex == 2;
            widthBox.Enabled = heightBox.Enabled = custom;
            if (custom) { return; }
            SizeF px = sizeChoice.SelectedIndex == 0 ? pageSizePx : imageSizePx;
            float perUnit = unit == GraphicsUnit.Inch ? ScreenDpi : 1f;
            widthBox.Value = (decimal)Math.Min(100000f, px.Width / perUnit);
            heightBox.Value = (decimal)Math.Min(100000f, px.Height / perUnit);
        }

        /// <summary>The range names (null: the image has no ranges to choose from).</summary>
        public void HDOFIIKCLNOKCJBNNBEDOEGLEEKFKPLNEIDB(string[] names)
        {
            rangeNames = names;
            rangeLabel.Visible = rangeStartChoice.Visible = rangeLengthBox.Visible = names != null;
            rangeStartChoice.Items.Clear();
            if (names == null) { return; }
            rangeStartChoice.Items.AddRange(names);
            rangeLengthBox.Maximum = Math.Max(1, Math.Min(maxRangeLength, names.Length));
        }

        /// <summary>The most ranges one image may hold.</summary>
        public void DBHHLNCFMHGNKFDBGKMOBFEJBAPGADCJDNHC(int max)
        {
            maxRangeLength = Math.Max(1, max);
            rangeLengthBox.Maximum = Math.Max(1, Math.Min(maxRangeLength, rangeNames == null ? maxRangeLength : rangeNames.Length));
        }

        public void GJDEFEACPIBCGNEEIOILKAGKGLMNDADKCFAP(int start) { if (start >= 0 && start < rangeStartChoice.Items.Count) { rangeStartChoice.SelectedIndex = start; } }

        public void PFEKCCMPJNNDGMJMOJNELIDFFADHLEABFNLJ(int length) { rangeLengthBox.Value = Math.Max(rangeLengthBox.Minimum, Math.Min(rangeLengthBox.Maximum, length)); }

        public void NEFHDHNKHOONAFKIMBNNBDGMJNCALEEIAJIM(GraphicsUnit value) { unitChoice.SelectedIndex = value == GraphicsUnit.Inch ? 1 : 0; }

        public void ANEJBOJFOHDNMEHJMDLFKOEGNGHCONADJHDK(DpiType value) { dpiChoice.SelectedIndex = value == DpiType.Print ? 1 : value == DpiType.Custom ? 2 : 0; }

        /// <summary>Page width in screen pixels.</summary>
        public void CNPEJOLOMMIDFNENHOCGAAAIECGFMGPLMLFJ(float width) { pageSizePx.Width = width; ShowSize(); }

        /// <summary>Page height in screen pixels.</summary>
        public void JIMICGAIOGKLIHIJJFCNLGCAJELCLNOPPMGK(float height) { pageSizePx.Height = height; ShowSize(); }

        /// <summary>The graph's own size in inches.</summary>
        public void OHIPGDEPAPNHDNPFHIOHNGEOCGDCEECJPHMO(SizeF inches) { imageSizePx = new SizeF(inches.Width * ScreenDpi, inches.Height * ScreenDpi); ShowSize(); }

        /// <summary>The image width in the unit IBJMNHCM… reports.</summary>
        public float FHEFMHLDDPLABEPKACFAOLECEGKMGLIMJJKC() { return (float)widthBox.Value; }

        public float HMIOEDIHALEOCNMECDNBELDNKMHLFMJJHANP() { return (float)heightBox.Value; }

        public float GGLFLHFOIPCLLOBGEGFKHOGDBLFABAODMKHK() { return (float)dpiBox.Value; }

        public GraphicsUnit IBJMNHCMEIGNGIMCKLBHDIAGPOHCNCHEJFHK() { return unit; }

        public string[] LMJFGBEKPPNCPGKFPGEJLECABLHODAFDBKMK() { return rangeNames; }

        public int BKKKBOPFCGHEDDGHNDCHLAJMHAEGGJPHFEAF() { return Math.Max(0, rangeStartChoice.SelectedIndex); }

        public int JBJDGBNCBEOJFKLJEHPOIFFKOAJJMKHGCADI() { return Math.Min((int)rangeLengthBox.Value, rangeNames == null ? 0 : rangeNames.Length - BKKKBOPFCGHEDDGHNDCHLAJMHAEGGJPHFEAF()); }
    }
}
