/*
 * Builds a modal dialog where the user edits four detector reaction names, laid out as a
 * two-column grid with OK and Cancel buttons below. Callers set the DetectorNName properties, call
 * Show through IDetectorNamesDialog, and read the same properties back only when Show returns
 * true. Reading a name trims it and turns blank input into null, so callers get either a non-empty
 * string or null. All sizing is measured once in the constructor from the form's Font, so the
 * controls' sizes follow the font rather than fixed pixel values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRARIX
{
    public class DetectorNamesDialog : Form, IDetectorNamesDialog
    {
        /// <summary>
        /// Limits what the user can type into each text box; text assigned through the setters is
        /// not cut to this length.
        /// </summary>
        private const int MaxNameLength = 10;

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
        /// Explicit interface member, so it runs only through an IDetectorNamesDialog reference. It
        /// returns true only for OK; Cancel, Esc or closing the window all give false.
        /// </summary>
        bool IDetectorNamesDialog.Show() { return ShowDialog() == DialogResult.OK; }


        public string Detector1Name
        {
            get { return NormalizeName(detector1TextBox.Text); }

            // Null becomes an empty box, and the getter turns that back into null, so null
            // round-trips.
            set { detector1TextBox.Text = value == null ? "" : value; }
        }

        public string Detector2Name
        {
            get { return NormalizeName(detector2TextBox.Text); }

            set { detector2TextBox.Text = value == null ? "" : value; }
        }

        public string Detector3Name
        {
            get { return NormalizeName(detector3TextBox.Text); }

            set { detector3TextBox.Text = value == null ? "" : value; }
        }

        public string Detector4Name
        {
            get { return NormalizeName(detector4TextBox.Text); }

            set { detector4TextBox.Text = value == null ? "" : value; }
        }

        /// <summary>
        /// Trims the text and maps an empty result to null. For example, "  CO2 " gives "CO2" and "
        /// " gives null.
        /// </summary>
        private string NormalizeName(string text) { return text == null ? null : (text = text.Trim()) == "" ? null : text; }

        public DetectorNamesDialog()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();

            // This Graphics is used only for measuring text while the controls are built, and it
            // is disposed before layout starts.
            Graphics graphics = CreateGraphics();

            const int margin = 15, spacing = 8;
            // Starting text-box width, which each label call below takes in and hands back as the
            // running width.
            int width = (int)Math.Ceiling(5 * BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ(graphics, Font));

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

            width = DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL(detector1Label, new Point(margin, margin), "Detector 1  Reaction Name", "Detector 2  Reaction Name", Font, graphics, width);
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.FIIKDCHLEGNNBPIMDDFJGKLMAMJPHGAJCMBO(detector1TextBox, new Point(detector1Label.Left, detector1Label.Bottom), "", EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(27914), Font, graphics);

            // The right-hand label and box start at (0,0) because their position depends on the
            // final width, which is only known after all four calls.
            width = DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL(detector2Label, new Point(0, 0), "Detector 1  V/V Reaction Name", "Detector 2  V/V Reaction Name", Font, graphics, width);
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.FIIKDCHLEGNNBPIMDDFJGKLMAMJPHGAJCMBO(detector2TextBox, new Point(0, 0), "", EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(27992), Font, graphics);

            width = DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL(detector3Label, new Point(detector1TextBox.Left, detector1TextBox.Bottom + spacing), "Detector 3  Reaction Name", "Detector 4  Reaction Name", Font, graphics, width);
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.FIIKDCHLEGNNBPIMDDFJGKLMAMJPHGAJCMBO(detector3TextBox, new Point(detector3Label.Left, detector3Label.Bottom), "", EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28070), Font, graphics);

            width = DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL(detector4Label, new Point(0, 0), "Detector 3  V/V Reaction Name", "Detector 4  V/V Reaction Name", Font, graphics, width);
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.FIIKDCHLEGNNBPIMDDFJGKLMAMJPHGAJCMBO(detector4TextBox, new Point(0, 0), "", EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28148), Font, graphics);

            // Every box gets the final width so both columns line up.
            detector1TextBox.Width = width;
            detector2TextBox.Width = width;
            detector3TextBox.Width = width;
            detector4TextBox.Width = width;

            detector1TextBox.MaxLength = MaxNameLength;
            detector2TextBox.MaxLength = MaxNameLength;
            detector3TextBox.MaxLength = MaxNameLength;
            detector4TextBox.MaxLength = MaxNameLength;

            // Places the right column now that the left boxes' Right edge is fixed: detector 2
            // sits beside detector 1, and detector 4 sits under detector 2.
            detector2Label.Location = new Point(detector1TextBox.Right + spacing, detector1Label.Top);
            detector2TextBox.Location = new Point(detector2Label.Left, detector2Label.Bottom);
            detector4Label.Location = new Point(detector2TextBox.Left, detector2TextBox.Bottom + spacing);
            detector4TextBox.Location = new Point(detector4Label.Left, detector4Label.Bottom);

            // The buttons start at X 0 and sit one margin below the grid; their X positions are
            // set further down.
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.LPILMJKBBEKFHKKMEAKCHGJHDNKGBJLOLFFN(cancelButton, new Point(0, detector4TextBox.Bottom + margin), "Cancel", "OK", Font, graphics);

            cancelButton.DialogResult = DialogResult.Cancel;

            // OK is given Cancel's size so the two buttons match.
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.LPILMJKBBEKFHKKMEAKCHGJHDNKGBJLOLFFN(okButton, new Point(0, cancelButton.Top), cancelButton.Size, "OK", "Cancel", Font);
            okButton.DialogResult = DialogResult.OK;

            // This reduces to width < cancelButton.Width. When the columns are narrower than a
            // button, the buttons are packed from the left margin. Otherwise Cancel is
            // right-aligned with the right column and OK sits one spacing to its left.
            if (2 * width + spacing < 2 * cancelButton.Width + spacing)
            {
                okButton.Left = margin;
                cancelButton.Left = okButton.Right + spacing;
            }
            else
            {
                cancelButton.Left = detector4TextBox.Right - cancelButton.Width;
                okButton.Left = cancelButton.Left - (spacing + okButton.Width);
            }

            // Enter triggers OK and Esc triggers Cancel. The buttons' DialogResult values close
            // the modal dialog with that result.
            AcceptButton = okButton;
            CancelButton = cancelButton;

            graphics.Dispose();

            SuspendLayout();

            Text = "Dumper 19.01.31.1";

            // Cancel is the rightmost and lowest control in both branches, so the client area is
            // sized from it plus a margin on each side.
            ClientSize = new Size(cancelButton.Right + margin, cancelButton.Bottom + margin);

            MinimizeBox = false;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            ShowInTaskbar = false;
            // A fixed dialog border, together with no minimize or maximize box, keeps the computed
            // layout from being resized.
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
    }
}
