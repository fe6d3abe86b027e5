/*
 * Prints a graph into a given rectangle and writes a caption text in black in its bottom-right
 * corner, below the graph. The graph and the caption are set from outside. Either drawing call
 * needs both the graphics object and the Graph property to be set. It shrinks the area's height by
 * the margin plus a text height, draws the graph into the upper part, then places the caption in
 * the strip this frees.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using MELTALIO;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;
using OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD;

namespace GARRARIX
{
    public class FPFPGENMOEOACPMAHBKJFNCGPLIDCDJKFGKF : IGraphPrintView, KJFEMDHOLEKMCMKLDHGMPNJKABGEPFEMFGME
    {
        private IXYGraph graph;

        public IXYGraph Graph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return graph;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                graph = value;
            }
        }

        private string caption;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FPFPGENMOEOACPMAHBKJFNCGPLIDCDJKFGKF()
        {
            IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID()
        {
            return caption;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PMMCOHCGLHGGKPBGAEGDLMHPEOBPDPLHDJDG(string value)
        {
            caption = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawGraph(Graphics graphics, RectangleF bounds, KBJAAANMPIPOAOPAMDEEGDJOFDFMMHMHHPEB options, float? fontSize)
        {
            DrawGraph(graphics, bounds, options);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DrawGraph(Graphics graphics, RectangleF bounds, KBJAAANMPIPOAOPAMDEEGDJOFDFMMHMHHPEB options)
        {
            // A null graphics object throws ArgumentNullException. A missing Graph throws
            // InvalidOperationException, so Graph must be assigned before any drawing.
            if (graphics == null)
            {
                throw new ArgumentNullException();
            }
            if (Graph == null)
            {
                throw new InvalidOperationException();
            }
            float margin = Graph.GetMarginPU(graphics);
            float titleHeight = PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(graphics, Graph.Font);
            RectangleF textBounds = PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.BEKPDMEDMOKGGBDDMOKINAFGFMFBKFMBHJCI(graphics, GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID(), Graph.Font);
            RectangleF graphBounds = bounds;
            // The graph area keeps the top-left corner and width of bounds and loses margin plus
            // titleHeight at the bottom. For example, a height of 4 with a margin of 0.25 and a
            // titleHeight of 0.2 leaves 3.55 for the graph.
            graphBounds.Height -= margin + titleHeight;
            ((CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK)Graph).Draw(graphics, graphBounds, false);
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                // The caption's rectangle is placed so that it ends one margin from the right and
                // bottom edges of bounds. Subtracting textBounds.X and textBounds.Y cancels any
                // offset in the rectangle returned for the caption.
                graphics.DrawString(GMAEFIJLJGLPKMAOGMMDBJGDMFFOGJIOLFID(), Graph.Font, brush, new PointF(bounds.Right - (margin + textBounds.Width) - textBounds.X, bounds.Bottom - (margin + textBounds.Height) - textBounds.Y));
            }
        }
    }
}
