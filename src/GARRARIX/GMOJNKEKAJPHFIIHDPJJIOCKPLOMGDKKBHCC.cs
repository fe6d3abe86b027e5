/*
 * Draws a log graph for printing, with a caption stacked upward from the lower-right corner of the
 * bounds and the graph filling the area above it. The constructor takes the depth column's
 * converter, sets its native unit system to English, and hands it to the converter target. The
 * print type may only be one of the two dissipation types or Invalid. It starts as Invalid, so
 * drawing throws until a valid type, Graph and Log are all set. DrawGraph writes the optional case
 * number, then the formatted depth, then the log name, and finally draws the graph.
 */
using System;
using System.Drawing;
using System.Globalization;
using Fennoro.Apps.DisplayLog;
using Fennoro.Log.Data;
using System.Runtime.CompilerServices;
using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;
using MELTALIO;
using GARRARIX;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;

namespace GARRARIX
{
    using DRARENEX;
    using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;

    /// <summary>For internal use only.</summary>
    public class GMOJNKEKAJPHFIIHDPJJIOCKPLOMGDKKBHCC
        : ILogPrintView, KJFEMDHOLEKMCMKLDHGMPNJKABGEPFEMFGME
    {
        #region -- Data members: Fields -----------------------------------------
        /// <summary>
        /// Formats raw depth values for the caption; with the native system set to English, values
        /// from Log.Depths are read as English units and shown in the converter's current unit.
        /// </summary>
        private readonly HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ depthConverter;
        private CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK graph;
        private DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC log;
        private PrintType printType;
        #endregion
        #region -- Code: .ctor --------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GMOJNKEKAJPHFIIHDPJJIOCKPLOMGDKKBHCC(
            DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB columnSource,
            OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE converterTarget)
        {
            IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // Starting as Invalid makes DrawGraph throw InvalidOperationException until the setter
            // is given a usable type.
            printType = PrintType.Invalid;
            depthConverter =
                columnSource.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Depth].GetConverter();
            depthConverter.NativeUnitSystem = UnitSystem.English;
            converterTarget.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(depthConverter);
        }
        #endregion
        #region -- Properties ---------------------------------------------------
        /// <summary>Specifies the graphical <b>Displayable Log</b> that will be drawn.</summary>
        public CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK Graph {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return graph; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { graph = value; }
        }
        /// <summary>Specifies the <b>Log</b>
        /// that will be drawn.
        /// </summary>
        public DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC Log {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return log; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { log = value; }
        }
        #endregion
        #region -- Fennoro.Apps.DisplayLog.IGraphPlotter Interface: Properties -----
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PrintType AOGNAEKDOEADBKAFKABMMAFGEOHIAECDKMBI()
        {
            return printType;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void NPNBCBEKNHHBPFHNPIDALKOEIOEHFHLLPDIE(PrintType value)
        {
            // Any other value throws ArgumentException before assignment, so the stored type stays
            // unchanged.
            if (value != PrintType.HptDissipationMultiCase &&
                    value != PrintType.HptDissipationSingleCase &&
                    value != PrintType.Invalid) {
                throw new ArgumentException();
            }
            printType = value;
        }
        #endregion
        #region -- Fennoro.Apps.DisplayLog.IGraphPlotter.Interface: Methods --------
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="Graphics"/> is null.
        /// </exception>
        /// <exception cref="T:System.InvalidOperationException">
        /// <see cref="Graph">Graph</see> or <see cref="Log">Log</see> is null.
        /// -or-
        /// The print type is 
        /// <b>Invalid</b>.
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawGraph(
            Graphics Graphics, 
            RectangleF Bounds,
            KBJAAANMPIPOAOPAMDEEGDJOFDFMMHMHHPEB FooterMode, 
            float? fontSize)
        {
            // The font size argument is ignored; the caption always uses Graph.Font.
            DrawGraph(Graphics, Bounds, FooterMode);
        }
        /// <exception cref="T:System.ArgumentNullException">
        /// <paramref name="Graphics"/> is null.
        /// </exception>
        /// <exception cref="T:System.InvalidOperationException">
        /// <see cref="Graph">Graph</see> or <see cref="Log">Log</see> is null.
        /// -or-
        /// The print type is 
        /// <b>Invalid</b>.
        /// </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawGraph(Graphics Graphics, RectangleF Bounds, KBJAAANMPIPOAOPAMDEEGDJOFDFMMHMHHPEB FooterMode)
        {
            if (Graphics == null) {
                throw new ArgumentNullException();
            }
            // All three conditions are checked together, so any one of them raises the same
            // exception without a message.
            if (Graph == null || 
                    Log == null ||
                    AOGNAEKDOEADBKAFKABMMAFGEOHIAECDKMBI() == PrintType.Invalid) {
                throw new InvalidOperationException();
            }
            bool SingleCase =
                AOGNAEKDOEADBKAFKABMMAFGEOHIAECDKMBI() == PrintType.HptDissipationSingleCase;
            // The case type decides which graph's DepthInd selects the depth; the other graph's
            // index is never read.
            int Ind = SingleCase ? Log.SingleCaseGraph.DepthInd : Log.MultiCaseGraph.DepthInd;
            float Margin = Graph.GetMarginPU(Graphics);
            // The caption anchor starts inside the margin at the bottom-right. For example, Bounds
            // right 500, bottom 400 and margin 10 give (490, 390).
            PointF Corner = new PointF(Bounds.Right - Margin, Bounds.Bottom - Margin);

            using (Brush Brush = new SolidBrush(Color.Black)) {
                string Text;
                if (SingleCase) {
                    Text = string.Format(
                        EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(25864),
                        Log.SingleCaseGraph.CaseInd + 1);
                    Corner = DrawString(Graphics, Text, Graph.Font, Corner, Brush);
                }

                // The index is used unchecked, so an out-of-range DepthInd throws from the Depths
                // indexer.
                float Depth = Log.Depths[Ind];
                Text = string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(25884),
                    FNCLHFBKNMMIIOOHOADAOKAEIFLOOGGGLPDL.MDHEAMFBKOHHKBNIONMFDOILNDAJDDFJHBGF(depthConverter, (double)Depth, CultureInfo.CurrentCulture), 
                    depthConverter.CurrentUnit.Symbol);
                Corner = DrawString(Graphics, Text, Graph.Font, Corner, Brush);
                // The name is drawn last, so it sits topmost, above the depth line and the case
                // line.
                Corner = DrawString(Graphics, Log.Name, Graph.Font, Corner, Brush);
            }
            // The graph's height runs from Bounds.Top down to the anchor left by the last caption
            // line, keeping it clear of all drawn text.
            Graph.Draw(Graphics, new RectangleF(Bounds.X, Bounds.Y, Bounds.Width, Corner.Y - Bounds.Top));
        }
        #endregion
        #region -- Code: Methods ------------------------------------------------
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PointF DrawString(Graphics Graphics, string Text, Font Font, PointF Corner, Brush Brush)
        {
            // Subtracting the measured size right-aligns the text and puts its bottom at the
            // anchor, so each line grows up and to the left.
            SizeF TextSize = Graphics.MeasureString(Text, Font);
            Graphics.DrawString(Text, Font, Brush, new PointF(Corner.X - TextSize.Width, Corner.Y - TextSize.Height));
            // The next anchor moves straight up by 1.1 times the helper's value for this graphics
            // and font; a value of 20 gives a step of 22. It is independent of this text's
            // measured height.
            return new PointF(Corner.X, Corner.Y - 1.1f * BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(Graphics, Font));
        }
        #endregion
    }
}
