/*
 * Builds a fixed-size dialog that shows an image, a centered label and an OK button, all placed by
 * hand in the constructor. Each control's position comes from the bottom of the one above it, and
 * the client area is then sized to fit the button plus a margin. Clicking OK hides a modeless
 * instance, while a modal one closes through the button's DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace GARRARIX {
    public class OKKFLJLPMHFHIOJDAKEEKOKFODGMOKEGBPFL : Form {
        [MethodImpl(MethodImplOptions.NoInlining)]public OKKFLJLPMHFHIOJDAKEEKOKFODGMOKEGBPFL() {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            int spacing = (int)(8);
            int margin = (int)(15);
            InitializeComponent();
            // The font is set before the helper calls below, so both receive the system default
            // font.
            Font = SystemFonts.DefaultFont;
            Graphics graphics = (Graphics)(this.CreateGraphics());
            logoPictureBox = (PictureBox)(new PictureBox());
            infoLabel = (Label)(new Label());
            okButton = (Button)(new Button());
            logoPictureBox.Size = (Size)(new Size(275, 157));
            logoPictureBox.Image = (Image)(MABJAENPGGJEKKKLHFPDOIHCAHAOOLIMAJON.BDJNLNFCHFIMJOCKBIJDFKHGCJIHOGEMFLEG);
            logoPictureBox.BorderStyle = (BorderStyle)(System.Windows.Forms.BorderStyle.None);
            logoPictureBox.SizeMode = (PictureBoxSizeMode)(PictureBoxSizeMode.Zoom);
            logoPictureBox.Location = (Point)(new Point(margin, margin));
            // The label's top sits one spacing below the picture; with the picture at 15 and 157
            // high, that is 15 + 157 + 8 = 180.
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL((Control)infoLabel, (Point)(new Point(margin, logoPictureBox.Bottom + spacing)), string.Format((string)("E0/E000"), (object)((string)("E000")), (object)NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.OIKBHHCJIHPJBAEAJPMEJAPPOLBIJEGJABPD(), (object)NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.LDNFFPHBFLDIJIGFJBJJMECENDCDEAIHNOIG(), (object)("E3/E036")), (string)("E3/E037"), (Font)(this.Font), (Graphics)(graphics));
            infoLabel.TextAlign = (ContentAlignment)(ContentAlignment.MiddleCenter);
            int rightEdge;
            // The narrower of picture and label is centered on the wider, and rightEdge keeps the
            // wider one's right edge for the button. Example: a 175-wide label under the 275-wide
            // picture at 15 gets Left = 15 + (275 - 175) / 2 = 65.
            if(logoPictureBox.Width > infoLabel.Width) {
                infoLabel.Left = (int)(logoPictureBox.Left + (logoPictureBox.Width - infoLabel.Width) / 2);
                rightEdge = (int)(logoPictureBox.Right);
            }
            else {
                logoPictureBox.Left = (int)(infoLabel.Left + (infoLabel.Width - logoPictureBox.Width) / 2);
                rightEdge = (int)(infoLabel.Right);
            }
            // The X of 0 is only a placeholder, because the button's Left is set from rightEdge
            // after this call.
            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.LPILMJKBBEKFHKKMEAKCHGJHDNKGBJLOLFFN((Control)okButton, (Point)(new Point(0, infoLabel.Bottom + margin)), (string)("E4/E039"), (string)("E5/E040"), (Font)(this.Font), (Graphics)(graphics));
            okButton.Text = (string)("E001");
            okButton.Left = (int)(rightEdge - okButton.Width);
            okButton.DialogResult = (DialogResult)(DialogResult.OK);
            okButton.Click += new EventHandler(okButton_Click);
            this.SuspendLayout();
            this.Text = (string)("E002");
            // The right and bottom padding equal the top-left margin of 15.
            ClientSize = (Size)(new Size(okButton.Right + margin, okButton.Bottom + margin));
            ShowInTaskbar = (bool)(false);
            MinimizeBox = (bool)(false);
            MaximizeBox = (bool)(false);
            ControlBox = (bool)(false);
            FormBorderStyle = (FormBorderStyle)(System.Windows.Forms.FormBorderStyle.FixedDialog);
            this.Controls.Add((Control)(logoPictureBox));
            this.Controls.Add((Control)(infoLabel));
            this.Controls.Add((Control)(okButton));
            this.ResumeLayout();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]void okButton_Click(object sender, EventArgs e) {
            // A modal form already closes through DialogResult, so only a modeless one needs
            // hiding, which keeps the instance for reuse.
            if(!Modal) {
                this.Hide();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]protected override void Dispose(bool disposing) {
            if(disposing) if(components != null) components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// The title set here is later replaced by the constructor's own assignment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]void InitializeComponent() {
            this.components = new Container();
            this.AutoScaleMode = (AutoScaleMode)(AutoScaleMode.Font);
            this.Text = (string)("E006");
        }
        private PictureBox logoPictureBox;
        private Label infoLabel;
        private Button okButton;
        private System.ComponentModel.IContainer components;
    }
}
