using System.Drawing;
using System.Windows.Forms;

namespace UiHelpers
{
    /// <summary>
    /// Finding a page's controls by name and lining up labels with the inputs they describe.
    /// </summary>
    public static class ControlHelper
    {
        /// <summary>
        /// The controls with the given names among the collection's controls, in the order of
        /// names; null where no control has the name.
        /// </summary>
        public static Control[] FindControls(string[] names, Control.ControlCollection controls)
        {
            Control[] found = new Control[names.Length];
            for (int i = 0; i < names.Length; i++)
                found[i] = FindControl(names[i], controls);
            return found;
        }

        public static Control FindControl(string name, Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control.Name == name)
                    return control;
            }
            return null;
        }

        /// <summary>The mean width of a character of the font, for sizing inputs in characters.</summary>
        public static float GetAverageCharWidth(Graphics graphics, Font font)
        {
            const string sample = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            return graphics.MeasureString(sample, font).Width / sample.Length;
        }

        /// <summary>The same mean character width, under the name the line panel uses.</summary>
        public static float GetCharWidth(Graphics graphics, Font font)
        {
            return GetAverageCharWidth(graphics, font);
        }

        /// <summary>Centres the label vertically on the control beside it.</summary>
        public static void AlignLabel(Control label, Control control)
        {
            label.Top = control.Top + (control.Height - label.Height) / 2;
        }
    }
}
