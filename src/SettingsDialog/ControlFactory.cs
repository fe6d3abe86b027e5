using System;
using System.Drawing;
using System.Windows.Forms;

namespace SettingsDialog
{
    /// <summary>
    /// Sets up the controls of a settings page: text, name, font, place and a size measured from
    /// the text, so pages can be laid out before they are shown.
    /// </summary>
    public static class ControlFactory
    {
        public static void CreateCheckBox(CheckBox box, Point location, string text, string name, Font font, Graphics graphics)
        {
            Init(box, location, text, name, font);
            SizeF size = graphics.MeasureString(text, font);
            // Room for the check glyph and the gap before the text.
            box.Size = new Size((int)Math.Ceiling(size.Width) + SystemInformation.MenuCheckSize.Width + 8, Math.Max((int)Math.Ceiling(size.Height), SystemInformation.MenuCheckSize.Height) + 4);
        }

        /// <summary>
        /// Returns the wider of width and this label's width, so a column of labels can be given
        /// one width.
        /// </summary>
        public static int CreateLabel(Label label, Point location, string text, string name, Font font, Graphics graphics, int width)
        {
            Init(label, location, text, name, font);
            SizeF size = graphics.MeasureString(text, font);
            label.Size = new Size((int)Math.Ceiling(size.Width) + 2, (int)Math.Ceiling(size.Height));
            return Math.Max(width, label.Width);
        }

        public static void CreateTextBox(TextBox box, Point location, string text, string name, Font font, Graphics graphics)
        {
            Init(box, location, text, name, font);
            box.Height = (int)Math.Ceiling(graphics.MeasureString("Xg", font).Height) + 6;
        }

        public static void CreateCombobox(ComboBox box, Point location, int width, string name, Font font, Graphics graphics)
        {
            Init(box, location, "", name, font);
            box.DropDownStyle = ComboBoxStyle.DropDownList;
            box.Width = width;
        }

        private static void Init(Control control, Point location, string text, string name, Font font)
        {
            control.Text = text;
            control.Name = name;
            control.Font = font;
            control.Location = location;
        }
    }
}
