using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM
{
    /// <summary>
    /// The readable names an options page lays out its controls with: a control placed and named
    /// (sized to its text by the dialog layout helper), the width of one character cell, and the
    /// page's controls found again by their names.
    /// </summary>
    public static class ControlLayoutExtensions
    {
        /// <summary>The controls of the container with these names, in the names' order (null where none).</summary>
        public static Control[] FindAllByIndex(this string[] names, Control.ControlCollection controls)
        {
            return names.Select(name => controls.Find(name, true).FirstOrDefault()).ToArray();
        }

        public static float GetCellWidth(this Graphics graphics, Font font)
        {
            return BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ(graphics, font);
        }

        /// <summary>A label-like control placed at the point with its text, sized to fit it.</summary>
        public static void SetLocation(this Control control, Point location, string text, string name, Font font, Graphics graphics)
        {
            control.Name = name;
            EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL(control, location, text, text, font, graphics, control.Width);
        }

        /// <summary>A control placed at the point, keeping its width.</summary>
        public static void SetLocation(this Control control, Point location, string name, Font font, Graphics graphics)
        {
            control.Name = name;
            EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.NHLJMNONMCBPEELALOKNNHIAHKAMNCEHELNA(control, location, control.Width, name, font, graphics);
        }
    }
}
