/*
 * A drop-down-list combo box that reports a minimum size wide enough for its widest item's text,
 * and raises an event when callers say that size changed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Pilgrammar {
    public class MinSizeComboBox : ComboBox, IDesiredMinSize, IXDAREN.NDGFLFMLMLCBJDJJKAFPAJBBEGHOBPGFAPOP {
        public MinSizeComboBox() {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public Size DesiredMinSize {
            get {
                // With no items, it falls back to the control's PreferredSize.
                if (this.Items.Count < 1) { return PreferredSize; }

                Size ergebnis = new Size();

                ergebnis.Height = this.PreferredHeight;
                int produktbreite = this.Items.Cast<object>().Select(element => element.ToString()).Select(	TextBreite).Max();
                // Width is the widest item text plus two 3D borders and one vertical scroll bar;
                // for example, text 80, borders 2 each and a scroll bar of 17 give 101.
                ergebnis.Width = 2 * System.Windows.Forms.SystemInformation.Border3DSize.Width + System.Windows.Forms.SystemInformation.VerticalScrollBarWidth + produktbreite;
                return ergebnis;
            }
        }

        public event EventHandler DesiredMinSizeChanged;

        public void DesiredMinSizeChangedAufrufen() {
            // Skipped when nothing is subscribed.
            if (DesiredMinSizeChanged != null) { DesiredMinSizeChanged(this, EventArgs.Empty); }
        }

        void IXDAREN.NDGFLFMLMLCBJDJJKAFPAJBBEGHOBPGFAPOP.BBMALKHDBAMGIBGILFPMLBFHEPECFIIPCGDH() {
            DesiredMinSizeChangedAufrufen();
        }

        private int TextBreite(string a)
        {
            // Measured in the control's current font.
            return TextRenderer.MeasureText(a, this.Font).Width;
        }
    }
}
