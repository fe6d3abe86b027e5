/*
 * Shows text in a read-only dialog with an OK button. The constructor builds a monospaced,
 * multiline text box of size a and the button below it, then sizes the form around them. OnLayout
 * moves the button and resizes the text box each time the form lays out. The interface's Show
 * opens the form modally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
namespace GARRARIX {
    public class LLLHNFJACAKFFPLGDIJBHOOAHGMNIACAPLGF : Form, IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP {
        NPMPEBFANJKAMDPFKFGKABDHBGJKIJFHGKLP textBox;
        Button okButton;
        const Int32 WM_SETREDRAW = 0xb;
        const Int32 WM_USER = 0x400;
        const Int32 EM_GETEVENTMASK = 0x43b;
        const Int32 EM_SETEVENTMASK = 0x445;
        IntPtr eventMask;
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint="SendMessage", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
        static extern IntPtr SendMessage(IntPtr p0, Int32 p1, Int32 p2, IntPtr p3);
        public LLLHNFJACAKFFPLGDIJBHOOAHGMNIACAPLGF(Size a, Size b, bool c) {
            eventMask = IntPtr.Zero;
            var g = CreateGraphics();
            const Int32 padding = 15;
            textBox = new NPMPEBFANJKAMDPFKFGKABDHBGJKIJFHGKLP();
            okButton = new Button();
            // Uses Courier New when the system has it, otherwise the generic monospace family.
            var ff = FontFamily.GetFamilies(g).FirstOrDefault(e => e.Name == "Courier New") ?? FontFamily.GenericMonospace;
            textBox.Font = new Font(ff, DefaultFont.SizeInPoints);
            textBox.Location = new Point(padding, padding);
            textBox.Size = a;
            textBox.Multiline = true;
            textBox.ReadOnly = true;
            textBox.ScrollBars = ScrollBars.Vertical;
            textBox.Focus();
            DoubleBuffered = true;
            // Clamps the requested minimum client size to at least 5 by 5.
            b.Width = Math.Max(5, b.Width);
            b.Height = Math.Max(5, b.Height);
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.LPILMJKBBEKFHKKMEAKCHGJHDNKGBJLOLFFN(okButton, new Point(0, textBox.Bottom + padding), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(30868), EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(30884), Font, g);
            okButton.Text = "OK";
            okButton.Left = (textBox.Width - okButton.Width) / 2;
            okButton.Click += OnOkButtonClick;
            okButton.DialogResult = DialogResult.OK;
            AcceptButton = okButton;
            SuspendLayout();
            ClientSize = new Size(textBox.Right + padding, okButton.Bottom + padding);
            MinimizeBox = false;
            MaximizeBox = false;
            // Converts the minimum client size b into a whole-window size by adding the border and
            // caption sizes, Width - ClientSize.Width and Height - ClientSize.Height.
            MinimumSize = new Size(b.Width + Width - ClientSize.Width, b.Height + Height - ClientSize.Height);
            // When c is false, the border is fixed and the size grip is hidden, so the user can't
            // resize the dialog.
            if (!c) {
                SizeGripStyle = SizeGripStyle.Hide;
                FormBorderStyle = FormBorderStyle.FixedDialog;
            }
            Controls.Add(textBox);
            Controls.Add(okButton);
            ResumeLayout();
        }
        void OnOkButtonClick(Object a, EventArgs b) {
            // A modal dialog closes through the DialogResult set on the button; a modeless one is
            // only hidden here.
            if (!Modal) Hide();
        }
        protected override void OnLayout(LayoutEventArgs a) {
            const Int32 padding = 15;
            // Layout can run before the constructor has created both controls, so it is skipped
            // until then.
            if (textBox == null || okButton == null)
                return;
            // Centers the button within the width less one padding. For example, with a client
            // width of 415 and a button width of 75, the left edge is (415-15-75)/2 = 162.
            okButton.Location = new Point((ClientSize.Width - padding - okButton.Width) / 2, ClientSize.Height - (padding + okButton.Height));
            textBox.Visible = false;
            // The text box keeps one padding at each side and subtracts three paddings (top,
            // between, bottom) plus the button's height.
            textBox.Size = new Size(ClientSize.Width - 2 * padding, ClientSize.Height - 3 * padding - okButton.Height);
            textBox.Visible = true;
            base.OnLayout(a);
        }
        void IIBDDMFMKACLPNEPJHDFEKPABAMIJBELBEMP.Show() {
            // Always shown modally, so the call blocks until the dialog closes.
            ShowDialog();
        }
        public string Title {
            get { return Text; }
            set { Text = value; }
        }
        public string DisplayText {
            get { return textBox.Text; }
            set {
                textBox.Text = value;
                // Clears the selection and puts the caret at the start of the text.
                textBox.Select(0, 0);
            }
        }
    }
}
