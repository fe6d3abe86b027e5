/*
 * Shows a modal Windows Forms dialog with an optional system icon, a text label and a centered row
 * of equal-width buttons, and returns the index of the button chosen. Show checks its arguments
 * and measures the screen DPI through InitScale, so that each later ScaleValue call turns 96-DPI
 * layout numbers into pixels. It then places the controls from their preferred sizes. Each
 * button's Click handler records its own index, and the form and its controls are disposed once
 * the modal loop ends. When no Escape index is given, DisableCloseButton removes the close entry
 * from the system menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Fennoro.Mvp.CustomMessageBox;

namespace RalmeRio
{
    public class FormsMessageBox : Feature
    {
        /// <summary>
        /// Returns the zero-based index of the clicked button, or escInd when the window is closed
        /// without a click; defaultInd and escInd may be negative to mean no Enter or Escape
        /// button.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Show(string mainText, string detailText, string title, CustomMessageIcons icon, int defaultInd, int escInd, params string[] buttonCaptions)
        {
            // At least one caption is required because the layout reads buttons[0] and takes a
            // maximum over the list.
            if (buttonCaptions.Length == 0) { throw new InvalidOperationException(); }
            // Only the upper bound is checked; negative indexes pass and are skipped when
            // AcceptButton and CancelButton are set.
            if (defaultInd >= buttonCaptions.Length || escInd >= buttonCaptions.Length) { throw new ArgumentOutOfRangeException(); }
            // Rejects integers cast to the enum that are not declared members.
            if (!((CustomMessageIcons[])Enum.GetValues(typeof(CustomMessageIcons))).Cast<CustomMessageIcons>().Contains(icon))
            { throw new InvalidEnumArgumentException("icon", (int)icon, typeof(CustomMessageIcons)); }
            Form form = new Form()
            {
                MinimizeBox = false,
                MaximizeBox = false,
                SizeGripStyle = SizeGripStyle.Hide,
                ShowInTaskbar = false,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterScreen,
                Text = title
            };
            // Must run before any ScaleValue call: dpiScale comes from this form's horizontal DPI,
            // e.g. 144 DPI gives 1.5.
            using (Graphics G = form.CreateGraphics()) { InitScale(G); }
            int maxButtonWidth;
            {
                int margin = ScaleValue(12);
                int clickedButtonInd = -1;
                // Every button closes the dialog with OK; Tag carries the caption index so the
                // shared Click handler can tell which one was pressed.
                List<Button> buttons = buttonCaptions.Select((s, ind) => new Button()
                {
                    Text = s,
                    Tag = ind,
                    DialogResult = DialogResult.OK
                }).ToList();
                PictureBox picture = null;
                form.SuspendLayout();
                if (icon != CustomMessageIcons.None)
                {
                    picture = new PictureBox();
                    System.Drawing.Icon pic_icon = null;
                    switch (icon)
                    {
                        case CustomMessageIcons.Asterisk:
                            pic_icon = SystemIcons.Asterisk;
                            break;
                        case CustomMessageIcons.Error:
                            pic_icon = SystemIcons.Error;
                            break;
                        case CustomMessageIcons.Exclamation:
                            pic_icon = SystemIcons.Exclamation;
                            break;
                        case CustomMessageIcons.Hand:
                            pic_icon = SystemIcons.Hand;
                            break;
                        case CustomMessageIcons.Information:
                            pic_icon = SystemIcons.Information;
                            break;
                        case CustomMessageIcons.Question:
                            pic_icon = SystemIcons.Question;
                            break;
                        case CustomMessageIcons.Warning:
                            pic_icon = SystemIcons.Warning;
                            break;
                    }
                    picture.Image = pic_icon.ToBitmap();
                    picture.Size = picture.PreferredSize;
                    picture.Location = new Point(margin, margin);
                    form.Controls.Add(picture);
                }
                Label label = new Label()
                {
                    Text = detailText == null ? mainText : mainText + "\r\n" + detailText
                };
                label.Size = label.PreferredSize;
                // The label sits 18 scaled units right of the icon and is centered against a
                // taller icon, e.g. a 32-pixel icon at top 12 with a 13-pixel label gives y =
                // (32-13)/2+12 = 21.
                label.Location = new Point(picture == null ? margin : picture.Right + ScaleValue(18), (picture != null) && (picture.Height > label.Height) ? (picture.Height - label.Height) / 2 + picture.Top : margin);
                form.Controls.Add(label);
                // All buttons take the widest preferred width and the first button's preferred
                // height, so the row is uniform.
                maxButtonWidth = buttons.Max(x => x.PreferredSize.Width);
                Size buttonSize;
                {
                    Size size = buttons[0].PreferredSize;
                    buttonSize = new Size(maxButtonWidth, size.Height);
                }
                // The button row starts below whichever of icon or label reaches lower, plus a
                // 16-unit gap.
                int rowY = (picture != null) && (picture.Height > label.Height) ? picture.Bottom : label.Bottom;
                {
                    rowY += ScaleValue(16);
                    int buttonSpacing = ScaleValue(6);
                    // For example three 75-pixel buttons with 6-pixel spacing give 3*75+2*6 = 237
                    // pixels.
                    int buttonRowWidth = buttonSize.Width * buttons.Count + (buttons.Count - 1) * buttonSpacing;
                    // Width fits both the label plus its right margin and the button row plus 11
                    // units per side; height ends 12 units below the buttons.
                    form.ClientSize = new Size(Math.Max(label.Right + ScaleValue(11), buttonRowWidth + ScaleValue(22)), rowY + buttonSize.Height + ScaleValue(12));
                    {
                        Size size = form.ClientSize;
                        // Starts the row where it is horizontally centered in the client area.
                        Point buttonLoc = new Point((size.Width - buttonRowWidth) / 2, rowY);
                        foreach (Button button in buttons)
                        {
                            button.Location = buttonLoc;
                            button.Size = buttonSize;
                            button.Click += delegate (object sender, EventArgs e)
                            {
                                clickedButtonInd = (int)((Button)sender).Tag;
                            };
                            form.Controls.Add(button);
                            buttonLoc.X += buttonSize.Width + buttonSpacing;
                        }
                        // Enter clicks the default button and Escape clicks the Escape button, so
                        // both go through the Click handler and set the index.
                        if (defaultInd >= 0) { form.AcceptButton = buttons[defaultInd]; }
                        if (escInd >= 0) { form.CancelButton = buttons[escInd]; }
                        else { DisableCloseButton(form); }
                        DialogResult res = form.ShowDialog();
                        foreach (Control control in form.Controls) { control.Dispose(); }
                        form.Dispose();
                        // Closing the window without any click yields Cancel, which maps to
                        // escInd.
                        if ((clickedButtonInd < 0) && (res == DialogResult.Cancel)) { return escInd; }
                        return clickedButtonInd;
                    }
                }
            }
        }

        /// <summary>
        /// Pixels per 96-DPI unit, written by InitScale on each Show call and read by ScaleValue.
        /// </summary>
        private double dpiScale;
        private const double BaseDpi = 96;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitScale(Graphics graphics)
        {
            dpiScale = graphics.DpiX / BaseDpi;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int ScaleValue(int value)
        {
            // Rounds up, so at a scale of 1.5 ScaleValue(11) gives 17 rather than 16.
            return (int)Math.Ceiling(dpiScale * value);
        }

        const int MF_BYPOSITION = 1024;
        const int MF_REMOVE = 4096;


        [DllImport("User32.dll", EntryPoint = "GetSystemMenu", CharSet = CharSet.Auto)] static extern IntPtr GetSystemMenu(IntPtr hWnd, int bRevert);
        [DllImport("User32.dll", EntryPoint = "GetMenuItemCount", CharSet = CharSet.Auto)] static extern int GetMenuItemCount(IntPtr hMenu);
        [DllImport("User32.dll", EntryPoint = "DrawMenuBar", CharSet = CharSet.Auto)] static extern int DrawMenuBar(IntPtr hWnd);
        [DllImport("User32.dll", EntryPoint = "RemoveMenu", CharSet = CharSet.Auto)] static extern int RemoveMenu(IntPtr hMenu, int nPosition, int flags);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DisableCloseButton(Form target)
        {
            // Reading Handle creates the window if needed; bRevert 0 asks for the menu to edit
            // rather than resetting it.
            IntPtr menuHandle = GetSystemMenu(target.Handle, 0);
            if (menuHandle != IntPtr.Zero)
            {
                int menuCount = GetMenuItemCount(menuHandle);
                if (menuCount > 0)
                {
                    // Removes the last two items by position, in a standard system menu the Close
                    // entry and the separator above it; the last goes first so the second position
                    // still points at the intended item.
                    RemoveMenu(menuHandle, menuCount - 1, MF_BYPOSITION);
                    RemoveMenu(menuHandle, menuCount - 2, MF_BYPOSITION);
                }
                DrawMenuBar(target.Handle);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormsMessageBox()
            : base()
        {
        }
    }

}
