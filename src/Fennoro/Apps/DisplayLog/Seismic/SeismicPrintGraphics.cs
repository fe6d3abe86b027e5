using System.Drawing;

namespace Fennoro.Apps.DisplayLog.Seismic
{
    /// <summary>
    /// Text measures and the label-over-value footer entry of the shear-wave printout.
    /// </summary>
    public static class SeismicPrintGraphics
    {
        public static float MeasureLineHeight(this Graphics g, Font font)
        {
            return BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(g, font);
        }

        public static float MeasureCharWidth(this Graphics g, Font font)
        {
            return BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ(g, font);
        }

        /// <summary>The label in its small font at the top of the cell, the value under it, cut to the cell's width.</summary>
        public static void PrintLabelAndValue(this Graphics g, RectangleF cell, Font labelFont, string label, Font valueFont, string value)
        {
            float labelHeight = g.MeasureLineHeight(labelFont);
            g.DrawString(label, labelFont, Brushes.Black, cell.X, cell.Y);
            string shown = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.ANBGAGJIKDJMADDHJLDOJGOEDKIKOHLDMMMF(value ?? "", g, valueFont, cell.Width);
            g.DrawString(shown, valueFont, Brushes.Black, cell.X, cell.Y + labelHeight);
        }
    }
}
