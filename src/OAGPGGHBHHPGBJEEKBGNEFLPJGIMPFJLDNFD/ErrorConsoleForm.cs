/*
 * Builds a fixed-size modal dialog that holds a read-only rich text box and one close button. Its
 * size comes from a factor measured for 10-point Arial on the form's own graphics surface. Callers
 * set and read the text as RTF through RtfText, and the interface Show opens the form modally.
 * OnLayout pins the button to the bottom-right corner and stretches the text box over the
 * remaining area, with equal margins.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Windows.Forms;
namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    public class ErrorConsoleForm : Form, CIEHDOAOENEHJFENJJDOJOMEFJAJMAFHBPLG
    {
        private RichTextBox _richTextBox;

        private Button _closeButton;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ErrorConsoleForm()
        {
            Graphics graphics = CreateGraphics();
            Font defaultFont = new Font("Arial", 10f);
            // The returned value works as a unit for the window size: ClientSize becomes 33 by 25
            // of these units.
            float num = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ(graphics, defaultFont);
            _richTextBox = new RichTextBox
            {
                ReadOnly = true
            };
            // The ampersand makes Q the access key, and DialogResult OK lets a click close the
            // modal dialog with that result.
            _closeButton = new Button
            {
                Text = "&Quitter",
                DialogResult = DialogResult.OK
            };
            _closeButton.Size = _closeButton.PreferredSize;
            // Layout stays suspended while the form's properties and children are set.
            // PerformLayout then runs a single pass, so OnLayout places both controls.
            SuspendLayout();
            Text = "Console d'erreurs";
            ClientSize = new Size((int)(33f * num), (int)(25f * num));
            MinimizeBox = false;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.Add(_richTextBox);
            Controls.Add(_closeButton);
            ResumeLayout(false);
            PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void CIEHDOAOENEHJFENJJDOJOMEFJAJMAFHBPLG.Show()
        {
            // ShowDialog blocks the caller until the user closes the form.
            ShowDialog();
        }

        public string RtfText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _richTextBox.Rtf;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _richTextBox.Rtf = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLayout(LayoutEventArgs levent)
        {
            int num = 15;
            // With a 400 by 300 client area and a 75 by 23 button, the button lands at (310, 262).
            // The text box gets a size of 370 by 232, which leaves 15 pixels between it and the
            // button.
            _closeButton.Location = new Point(ClientSize.Width - num - _closeButton.Width, ClientSize.Height - num - _closeButton.Height);
            _richTextBox.Location = new Point(num, num);
            _richTextBox.Size = new Size(ClientSize.Width - _richTextBox.Left - num, _closeButton.Top - _richTextBox.Top - num);
            base.OnLayout(levent);
        }
    }
}
