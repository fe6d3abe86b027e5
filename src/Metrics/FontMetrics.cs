using System.Drawing;

namespace Metrics
{
    /// <summary>
    /// Text measuring under the names TextLayout.MarkedText uses; the measures are those of
    /// BJKOPJ….PGNPNFF….
    /// </summary>
    public static class FontMetrics
    {
        public static RectangleF MeasureString(Graphics graphics, string text, Font font)
        {
            return BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.BEKPDMEDMOKGGBDDMOKINAFGFMFBKFMBHJCI(graphics, text, font);
        }

        /// <summary>
        /// The width of one character of the font; the flag asks for the widest character (a
        /// capital W) instead of a digit.
        /// </summary>
        public static float GetCharWidth(Graphics graphics, Font font, bool widest)
        {
            if (widest)
            {
                return graphics.MeasureString("W", font, PointF.Empty, StringFormat.GenericTypographic).Width;
            }
            return BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ(graphics, font);
        }

        /// <summary>
        /// The size of the text laid out with the string format.
        /// </summary>
        public static SizeF MeasureString(Graphics graphics, string text, Font font, StringFormat format)
        {
            return graphics.MeasureString(text, font, PointF.Empty, format);
        }

        public static float GetLineHeight(Graphics graphics, Font font)
        {
            return BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(graphics, font);
        }

        /// <summary>
        /// The line height along the direction the format lays text out in (the same for both).
        /// </summary>
        public static float GetLineHeight(Graphics graphics, Font font, StringFormat format)
        {
            return GetLineHeight(graphics, font);
        }

        /// <summary>
        /// The height of the font's ascent (from the top of a line to its base line) in pixels.
        /// </summary>
        public static float GetAscent(Graphics graphics, Font font)
        {
            FontFamily family = font.FontFamily;
            return GetFontHeightPU(graphics, font, null) * family.GetCellAscent(font.Style) / family.GetEmHeight(font.Style);
        }

        public static float GetDpiX(Graphics graphics)
        {
            return graphics.DpiX;
        }

        public static float GetDpiY(Graphics graphics)
        {
            return graphics.DpiY;
        }

        /// <summary>
        /// The em height of the font in the graphics' page units.
        /// </summary>
        public static float GetFontHeightPU(Graphics graphics, Font font, StringFormat format)
        {
            return BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.BJNOIDODBNAJDGFENKDLDEAFONHDGJEDBNBB(graphics, font);
        }
    }
}
