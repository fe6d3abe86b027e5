/*
 * A modal or modeless dialog for editing four detector strings laid out in a two-by-two grid of
 * labelled text boxes, each limited to MaxDetectorLength typed characters. LoadFrom copies the
 * first four entries of a configuration's Detectors list into the boxes and keeps those raw values
 * as the original snapshot. On OK, each box's trimmed value, with blank text read as null, is
 * compared with its snapshot, and only changed ones are written to the MipDetector properties of
 * the object returned by the static accessor. SaveTo instead writes all four normalized values
 * straight back into a configuration's Detectors list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GARRARIX
{
    using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
    using DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM;
    using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;
    using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;

    public class DetectorsDialog : Form
    {
        /// <summary>
        /// Applied to every text box as MaxLength, so it limits typed input; text assigned through
        /// the Detector setters is not cut to this length.
        /// </summary>
        private const int MaxDetectorLength = 10;

        private Label detector1Label;
        private Label detector2Label;
        private Label detector3Label;
        private Label detector4Label;
        private TextBox detector1TextBox;
        private TextBox detector2TextBox;
        private TextBox detector3TextBox;
        private TextBox detector4TextBox;
        private Button okButton;
        private Button cancelButton;

        /// <summary>
        /// Raw values taken from the configuration in LoadFrom, untrimmed, that OnOkClick compares
        /// against; they stay null if the parameterless constructor is used and LoadFrom is never
        /// called.
        /// </summary>
        private string originalDetector1;

        private string originalDetector2;

        private string originalDetector3;

        private string originalDetector4;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string Normalize(string value)
        {
            if (value == null)
            {
                return null;
            }
            value = value.Trim();
            return "" == value ? null : value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadFrom(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KOAAFBDDNFAEFFNLFIHIAHOEDLKCHLFLGHIP configuration)
        {
            // The configuration must hold entries at indices 0 through 3; each value is set both
            // as the box text and as the snapshot that OnOkClick later compares against.
            Detector1 = originalDetector1 = configuration.Detectors[0];
            Detector2 = originalDetector2 = configuration.Detectors[1];
            Detector3 = originalDetector3 = configuration.Detectors[2];
            Detector4 = originalDetector4 = configuration.Detectors[3];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DetectorsDialog()
        {
            IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // Measuring context for the sizing helpers below; it is disposed once all controls are
            // measured and placed, before the form's own properties are set.
            var graphics = CreateGraphics();

            var margin = 15;
            var spacing = 8;

            // Starting field width of five units from the helper's measurement; each label call
            // below returns a value that replaces width, so the final width comes from all four
            // labels.
            var width = (int)Math.Ceiling(5f * PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ(graphics, Font));

            detector1Label = new Label();
            detector2Label = new Label();
            detector3Label = new Label();
            detector4Label = new Label();
            detector1TextBox = new TextBox();
            detector2TextBox = new TextBox();
            detector3TextBox = new TextBox();
            detector4TextBox = new TextBox();
            okButton = new Button();
            cancelButton = new Button();

            // Only detector1 and detector3 get their real positions here; detector2 and detector4
            // are created at (0,0) and moved further down once the shared width is known.
            width = EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL
            (
                detector1Label,
                new Point(margin, margin),
                FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28290),
                FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28326),
                Font,
                graphics,
                width
            );

            EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.FIIKDCHLEGNNBPIMDDFJGKLMAMJPHGAJCMBO
            (
                detector1TextBox,
                new Point(detector1Label.Left, detector1Label.Bottom),
                "",
                FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28348),
                Font,
                graphics
            );

            width = EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL
            (
                detector2Label,
                new Point(0, 0),
                FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28368),
                FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28404),
                Font,
                graphics,
                width
            );

            EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.FIIKDCHLEGNNBPIMDDFJGKLMAMJPHGAJCMBO
            (
                detector2TextBox,
                new Point(0, 0),
                "",
                FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28426),
                Font,
                graphics
            );

            // The left column stacks detector3 under detector1's text box with a spacing gap.
            width = EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL
            (
                detector3Label,
                new Point(detector1TextBox.Left, detector1TextBox.Bottom + spacing),
                FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28446),
                FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28482),
                Font,
                graphics,
                width
            );

            EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.FIIKDCHLEGNNBPIMDDFJGKLMAMJPHGAJCMBO
            (
                detector3TextBox,
                new Point(detector3Label.Left, detector3Label.Bottom),
                "",
                FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28504),
                Font,
                graphics
            );

            width = EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL
            (
                detector4Label,
                new Point(0, 0),
                FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28524),
                FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28560),
                Font,
                graphics,
                width
            );

            EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.FIIKDCHLEGNNBPIMDDFJGKLMAMJPHGAJCMBO
            (
                detector4TextBox,
                new Point(0, 0),
                "",
                FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28582),
                Font,
                graphics
            );

            // All four boxes share the single width collected from the label calls, which keeps
            // the two columns aligned.
            detector1TextBox.Width = width;
            detector2TextBox.Width = width;
            detector3TextBox.Width = width;
            detector4TextBox.Width = width;

            detector1TextBox.MaxLength = MaxDetectorLength;
            detector2TextBox.MaxLength = MaxDetectorLength;
            detector3TextBox.MaxLength = MaxDetectorLength;
            detector4TextBox.MaxLength = MaxDetectorLength;

            // The right column starts spacing pixels past the first box's right edge at the same
            // top as the first label, and detector4 stacks under detector2 as detector3 does on
            // the left.
            detector2Label.Location = new Point(detector1TextBox.Right + spacing, detector1Label.Top);
            detector2TextBox.Location = new Point(
                detector2Label.Left, detector2Label.Bottom);
            detector4Label.Location = new Point(
                detector2TextBox.Left, detector2TextBox.Bottom + spacing);
            detector4TextBox.Location = new Point(
                detector4Label.Left, detector4Label.Bottom);

            // Cancel is placed first so that OK can reuse its top and size; its horizontal
            // position is set after the width comparison below.
            EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.LPILMJKBBEKFHKKMEAKCHGJHDNKGBJLOLFFN
            (
                cancelButton,
                new Point(0, detector4TextBox.Bottom + margin),
                FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28602),
                FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28618),
                Font,
                graphics
            );

            // Setting DialogResult lets a modal dialog close by itself with the click; the Click
            // handler only matters for the modeless case.
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Click += OnCancelClick;

            EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.LPILMJKBBEKFHKKMEAKCHGJHDNKGBJLOLFFN
            (
                okButton,
                new Point(0, cancelButton.Top),
                cancelButton.Size,
                FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28646),
                FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28654),
                Font
            );

            okButton.DialogResult = DialogResult.OK;
            okButton.Click += OnOkClick;

            // The spacing on both sides cancels, so this is width < cancelButton.Width. With width
            // 80 and a 90-wide cancel button, OK goes to 15 and Cancel to 15 + 90 + 8 = 113;
            // otherwise both are right-aligned to the right column's edge.
            if (2 * width + spacing < 2 * cancelButton.Width + spacing)
            {
                okButton.Left = margin;
                cancelButton.Left = okButton.Right + spacing;
            }
            else
            {
                cancelButton.Left = detector4TextBox.Right - cancelButton.Width;
                okButton.Left = cancelButton.Left - spacing - okButton.Width;
            }

            AcceptButton = okButton;
            CancelButton = cancelButton;

            graphics.Dispose();

            SuspendLayout();

            Text = FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28674);
            // Cancel is the rightmost and lowest control in both branches, so the client area is
            // sized from its right and bottom edges plus the margin.
            ClientSize = new Size(cancelButton.Right + margin, cancelButton.Bottom + margin);
            MinimizeBox = false;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;

            Controls.Add(detector1Label);
            Controls.Add(detector1TextBox);
            Controls.Add(detector2Label);
            Controls.Add(detector2TextBox);
            Controls.Add(detector3Label);
            Controls.Add(detector3TextBox);
            Controls.Add(detector4Label);
            Controls.Add(detector4TextBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);

            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Calling this() first builds every control, so the text boxes exist before LoadFrom
        /// writes into them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DetectorsDialog(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KOAAFBDDNFAEFFNLFIHIAHOEDLKCHLFLGHIP configuration) : this()
        {
            IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            LoadFrom(configuration);
        }

        /// <summary>
        /// The getter returns the trimmed text, or null when the box is blank; the setter shows
        /// null as an empty box, so a null set reads back as null.
        /// </summary>
        public string Detector1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Normalize(detector1TextBox.Text);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                detector1TextBox.Text = value ?? "";
            }
        }

        public string Detector2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Normalize(detector2TextBox.Text);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                detector2TextBox.Text = value ?? "";
            }
        }

        public string Detector3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Normalize(detector3TextBox.Text);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                detector3TextBox.Text = value ?? "";
            }
        }

        public string Detector4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Normalize(detector4TextBox.Text);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                detector4TextBox.Text = value ?? "";
            }
        }

        /// <summary>
        /// Compares each normalized value with its snapshot using string equality. If the snapshot
        /// is "X1" and the box holds " X1 ", the trimmed "X1" matches and nothing is written. A
        /// blank box gives null, which is stored as "". With an "" snapshot, a blank box's null
        /// still differs from "", so "" is written again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnOkClick(object sender, EventArgs e)
        {
            var value = Detector1;
            if (value != originalDetector1)
            {
                NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().MipDetector1 = value != null ? value : "";
            }

            value = Detector2;
            if (value != originalDetector2)
            {
                NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().MipDetector2 = value != null ? value : "";
            }

            value = Detector3;
            if (value != originalDetector3)
            {
                NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().MipDetector3 = value != null ? value : "";
            }

            value = Detector4;
            if (value != originalDetector4)
            {
                NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().MipDetector4 = value != null ? value : "";
            }

            // A modeless dialog is hidden rather than closed, so it can be shown again later; a
            // modal one is closed through the button's DialogResult.
            if (!Modal)
            {
                Hide();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnCancelClick(object sender, EventArgs e)
        {
            if (!Modal)
            {
                Hide();
            }
        }

        /// <summary>
        /// Unlike OnOkClick, this writes all four values whether or not they changed, and keeps
        /// null for blank boxes instead of turning it into "". The list needs indices 0 through 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveTo(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KOAAFBDDNFAEFFNLFIHIAHOEDLKCHLFLGHIP configuration)
        {
            ((IList<string>)configuration.Detectors)[0] = Detector1;
            ((IList<string>)configuration.Detectors)[1] = Detector2;
            ((IList<string>)configuration.Detectors)[2] = Detector3;
            ((IList<string>)configuration.Detectors)[3] = Detector4;
        }
    }
}
