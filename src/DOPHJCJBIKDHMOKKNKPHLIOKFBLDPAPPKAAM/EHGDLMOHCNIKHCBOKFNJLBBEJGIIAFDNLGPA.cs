using System;
using System.Drawing;
using System.Windows.Forms;

namespace DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM
{
    /// <summary>
    /// Lays out dialog controls by measured text: each call places a control at a point, gives it
    /// its text and font, and sizes it to fit the wider of its text and a second sample text (so
    /// controls that take turns with other texts keep one size).
    /// </summary>
    public static class EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA
    {
        private static Size Measure(Graphics g, Font font, string text, string sample)
        {
            SizeF a = g.MeasureString(text ?? "", font);
            SizeF b = g.MeasureString(sample ?? "", font);
            return Size.Ceiling(new SizeF(Math.Max(a.Width, b.Width), Math.Max(a.Height, b.Height)));
        }

        private static void Place(Control control, Point location, Font font)
        {
            control.Font = font;
            control.Location = location;
        }

        /// <summary>
        /// A label; returns the larger of its width and minWidth, so a column of labels can share
        /// the widest one's width.
        /// </summary>
        public static int KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL(Control label, Point location, string text, string sample, Font font, Graphics g, int minWidth = 0)
        {
            Place(label, location, font);
            label.Text = text;
            Size size = Measure(g, font, text, sample);
            label.Size = new Size(size.Width + 4, size.Height + 2);
            return Math.Max(minWidth, label.Width);
        }

        /// <summary>
        /// A text box wide enough for the sample text.
        /// </summary>
        public static void FIIKDCHLEGNNBPIMDDFJGKLMAMJPHGAJCMBO(TextBox textBox, Point location, string text, string sample, Font font, Graphics g)
        {
            Place(textBox, location, font);
            textBox.Text = text;
            textBox.Width = Measure(g, font, text, sample).Width + 8;
        }

        /// <summary>
        /// A button sized to the wider of its caption and the sample caption.
        /// </summary>
        public static void LPILMJKBBEKFHKKMEAKCHGJHDNKGBJLOLFFN(Control button, Point location, string text, string sample, Font font, Graphics g)
        {
            Size size = Measure(g, font, text, sample);
            LPILMJKBBEKFHKKMEAKCHGJHDNKGBJLOLFFN(button, location, new Size(Math.Max(75, size.Width + 20), Math.Max(23, size.Height + 10)), text, sample, font);
        }

        /// <summary>
        /// A button of a given size (usually that of its partner button).
        /// </summary>
        public static void LPILMJKBBEKFHKKMEAKCHGJHDNKGBJLOLFFN(Control button, Point location, Size size, string text, string sample, Font font)
        {
            Place(button, location, font);
            button.Text = text;
            button.Size = size;
        }

        /// <summary>
        /// A check box sized to its caption and the box.
        /// </summary>
        public static void IEOBGJCLOJCBBJACLAGNHACNLOBABEALMNNL(Control checkBox, Point location, string text, string sample, Font font, Graphics g)
        {
            Place(checkBox, location, font);
            checkBox.Text = text;
            Size size = Measure(g, font, text, sample);
            checkBox.Size = new Size(size.Width + 24, Math.Max(17, size.Height + 4));
        }

        /// <summary>
        /// A list or combo box wide enough for the sample item and a scroll bar or drop button.
        /// </summary>
        public static void NHLJMNONMCBPEELALOKNNHIAHKAMNCEHELNA(Control list, Point location, string sample, Font font, Graphics g)
        {
            NHLJMNONMCBPEELALOKNNHIAHKAMNCEHELNA(list, location, Measure(g, font, sample, sample).Width + SystemInformation.VerticalScrollBarWidth + 8, sample, font, g);
        }

        /// <summary>
        /// A list or combo box of a given width.
        /// </summary>
        public static void NHLJMNONMCBPEELALOKNNHIAHKAMNCEHELNA(Control list, Point location, int width, string sample, Font font, Graphics g)
        {
            Place(list, location, font);
            list.Width = width;
        }
    }
}
