using System.Drawing;

namespace Fennoro.Log.UI
{
    /// <summary>
    /// Text measuring for dialogs laid out in font units.
    /// </summary>
    public static class TextHelper
    {
        /// <summary>
        /// The text, cut and ended with "..." when it is wider than the width in the font.
        /// </summary>
        public static string TrimToLength(string text, Graphics graphics, Font font, int width)
        {
            if (string.IsNullOrEmpty(text) || graphics.MeasureString(text, font).Width <= width) return text;
            for (int length = text.Length - 1; length > 0; length--)
            {
                string cut = text.Substring(0, length) + "...";
                if (graphics.MeasureString(cut, font).Width <= width) return cut;
            }
            return "...";
        }

        /// <summary>The font's unit width: the average width of a character, as the layout uses it.</summary>
        public static float MeasureStringEx(this Graphics graphics, Font font)
        {
            return BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ(graphics, font);
        }
    }
}
