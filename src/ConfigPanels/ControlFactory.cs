using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigPanels
{
    /// <summary>
    /// Sets up the controls of a properties panel: text, tool tip, font, place and a size measured
    /// from the text, so a panel can be laid out before it is shown.
    /// </summary>
    public static class ControlFactory
    {
        private static readonly ToolTip toolTips = new ToolTip();

        public static void InitCheckBox(CheckBox box, Point location, string text, string toolTip, Font font, Graphics graphics)
        {
            Init(box, location, text, toolTip, font);
            SizeF size = graphics.MeasureString(text, font);
            // Room for the check glyph and the gap before the text.
            box.Size = new Size((int)Math.Ceiling(size.Width) + SystemInformation.MenuCheckSize.Width + 8, Math.Max((int)Math.Ceiling(size.Height), SystemInformation.MenuCheckSize.Height) + 4);
        }

        public static void InitLabel(Label label, Point location, string text, string toolTip, Font font, Graphics graphics)
        {
            Init(label, location, text, toolTip, font);
            SizeF size = graphics.MeasureString(text, font);
            label.Size = new Size((int)Math.Ceiling(size.Width) + 2, (int)Math.Ceiling(size.Height));
        }

        public static void InitButton(Button button, Point location, string text, string toolTip, Font font, Graphics graphics)
        {
            Init(button, location, text, toolTip, font);
            button.Height = (int)Math.Ceiling(graphics.MeasureString("Xg", font).Height) + 10;
        }

        public static void InitComboBox(ComboBox box, Point location, string toolTip, Font font, Graphics graphics)
        {
            Init(box, location, "", toolTip, font);
            box.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public static void InitTextBox(TextBox box, Point location, string text, string toolTip, Font font, Graphics graphics)
        {
            Init(box, location, text, toolTip, font);
            box.Height = (int)Math.Ceiling(graphics.MeasureString("Xg", font).Height) + 6;
        }

        /// <summary>
        /// Names the controls after the panel's list of names, in order, so the panel finds them
        /// again by those names.
        /// </summary>
        public static void NameControls(string[] names, params Control[] controls)
        {
            for (int i = 0; i < controls.Length && i < names.Length; i++)
                controls[i].Name = names[i];
        }

        /// <summary>The bottom of the control at the height it will take.</summary>
        public static int GetBottom(Control control, Graphics graphics)
        {
            return control.Top + Math.Max(control.Height, control.PreferredSize.Height);
        }

        /// <summary>Gives a built tab page the look of the tab control it goes in.</summary>
        public static void FinishTabPage(TabPage tab)
        {
            tab.UseVisualStyleBackColor = true;
        }

        /// <summary>Sizes a tab control so each page has the given client size below the tabs.</summary>
        public static void FitTabControl(TabControl tabs, Size pageSize, Graphics graphics)
        {
            int header = (int)Math.Ceiling(graphics.MeasureString("Xg", tabs.Font).Height) + 8;
            tabs.Size = new Size(pageSize.Width + 8, pageSize.Height + header + 8);
        }

        private static void Init(Control control, Point location, string text, string toolTip, Font font)
        {
            control.Text = text;
            control.Font = font;
            control.Location = location;
            if (!string.IsNullOrEmpty(toolTip))
                toolTips.SetToolTip(control, toolTip);
        }
    }
}
