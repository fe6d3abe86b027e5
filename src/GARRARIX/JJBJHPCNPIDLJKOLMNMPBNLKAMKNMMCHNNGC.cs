/*
 * Shows a modal dialog listing the given types' names as checkboxes and returns which ones the
 * user checked. Names ending in NativeAttribute or ResourceGeneratedAttribute are left out. The
 * static entry builds the form and blocks on ShowDialog. It then reads the result, the
 * extra-option flag and the checked boxes from the closed form. Returned indices are positions in
 * the caller's sequence, with skipped entries still counted.
 */
using DRARENEX;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using GARRARIX;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;
using System.Drawing.Drawing2D;
using System.Collections.Generic;

namespace GARRARIX {
    public class JJBJHPCNPIDLJKOLMNMPBNLKAMKNMMCHNNGC : Form {
        /// <summary>
        /// Same length as the types array; slots for skipped names stay null, which is why every
        /// reader filters out nulls.
        /// </summary>
        private CheckBox[] checkBoxes;
        private bool extraOption;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ELPLICKKDAJOHHJJBPFNFDONHJAKFKPBJOLC GNDCPFEGDAGMIJCGPHJCBCMNIGNDNONDIHHM(IEnumerable<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> types) {
            ELPLICKKDAJOHHJJBPFNFDONHJAKFKPBJOLC result = new ELPLICKKDAJOHHJJBPFNFDONHJAKFKPBJOLC();
            var frm = new JJBJHPCNPIDLJKOLMNMPBNLKAMKNMMCHNNGC(types.ToArray());
            // A form shown with ShowDialog is not disposed on close, so the checkbox states read
            // below stay available; closing without OK yields Cancel.
            result.KALGHDHGCPKCBAKBHIHAAHACFJOLPIINPNEN = frm.ShowDialog();
            result.OLHIJODOPEJAHMLNAMEBPNJBCCDIFIMADNLC = frm.extraOption;
            result.CDJCCJMPPEDPLDMJJJJMGCENGLKEELCDIPLB = frm.GetSelectedIndices();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int[] GetSelectedIndices()
        {
            // Tags hold original array positions, so with types [A, XNativeAttribute, B] and A, B
            // checked this yields [0, 2].
            return checkBoxes.Where(x => x != null && x.Checked).Select(x => (int)x.Tag).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private JJBJHPCNPIDLJKOLMNMPBNLKAMKNMMCHNNGC() {
            IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private JJBJHPCNPIDLJKOLMNMPBNLKAMKNMMCHNNGC(KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD[] types) {
            IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // Initialize UI
            int top = 12;
            int left = 5;
            int max_y = 0;
            int max_x = 0;

            checkBoxes = new CheckBox[types.Count()];
            // Column break point: half the count of kept names, e.g. 7 kept names give 3.
            var half = types.Count(x => !Regex.IsMatch(x.Name, /* NativeAttribute        */ "NativeAttribute$") && !Regex.IsMatch(x.Name, /* ResourceGeneratedAttribute */ "ResourceGeneratedAttribute$")) / 2;
            for (int i = 0; i < types.Count(); i++) {
                if (Regex.IsMatch(types[i].Name, /* NativeAttribute        */ "NativeAttribute$") || Regex.IsMatch(types[i].Name, /* ResourceGeneratedAttribute */ "ResourceGeneratedAttribute$"))
                    continue;
                // The first index reaching half starts a second column just right of the widest
                // box so far; left is then above 5, so this happens once.
                if (left == 5 && i >= half)
                {
                    left = max_x + 5;
                    top = 12;
                }
                checkBoxes[i] = new CheckBox {
                    Text = types[i].Name,
                    Top = top,
                    Left = left,
                    Tag = i  // index in types array
                };
                top = checkBoxes[i].Bottom + 5;
                max_y = Math.Max(max_y, top);
                max_x = Math.Max(max_x, checkBoxes[i].Right);
            }
            // Placed at left 5, at the vertical position following the last checkbox laid out.
            var oka = new Button { Top = top, Left = 5, Text = "OK" };
            oka.Click += OkButton_Click;
            // Show elements:
            Controls.AddRange(checkBoxes.Where(x => x != null).ToArray());
            Controls.Add(oka);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OkButton_Click(object sender, EventArgs e) {
            // Closing with OK makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
