/*
 * Builds a fixed-size dialog that shows rich text from an embedded resource in a read-only box,
 * with one confirm button below it. Control sizes come from a scale factor computed from the
 * form's graphics and a measuring font. Clicking the button or pressing Enter sets
 * DialogResult.OK.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace GARRARIX
{
    public class AgreementForm : Form
    {
        private RichTextBox agreementTextBox;
        private Button confirmButton;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AgreementForm()
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();

            // Pixel gap around the text box, between the box and the button, and after the button.
            var margin = 15;
            var agreementStream = GetType().Assembly.GetManifestResourceStream(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(27640));
            var graphics = CreateGraphics();
            var measureFont = new Font(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(27720), 10);
            var scale = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ(graphics, measureFont);

            agreementTextBox = new RichTextBox();
            confirmButton = new Button();

            agreementTextBox.ReadOnly = true;
            agreementTextBox.LoadFile(agreementStream, RichTextBoxStreamType.RichText);
            agreementTextBox.Location = new Point(margin, margin);
            // The box is 30 by 20 scale units, so a scale of 16 gives 480 by 320 pixels.
            agreementTextBox.Size = new Size((int)(30f * scale), (int)(20f * scale));
            // The helper gets a start point one margin below the box at x 0, two looked-up
            // strings, the form font and the graphics.
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.LPILMJKBBEKFHKKMEAKCHGJHDNKGBJLOLFFN(confirmButton, new Point(0, agreementTextBox.Bottom + margin), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(27734), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(27750), Font, graphics);
            confirmButton.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(27770);
            // Aligns the button's right edge with the text box's right edge.
            confirmButton.Left = agreementTextBox.Right - confirmButton.Width;
            confirmButton.DialogResult = DialogResult.OK;
            AcceptButton = confirmButton;

            SuspendLayout();

            Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(27778);
            // The client width comes out as the box's right edge plus the margin, because the
            // button ends where the box ends.
            ClientSize = new Size(confirmButton.Right + margin, confirmButton.Bottom + margin);
            MinimizeBox = false;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(agreementTextBox);
            Controls.Add(confirmButton);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
