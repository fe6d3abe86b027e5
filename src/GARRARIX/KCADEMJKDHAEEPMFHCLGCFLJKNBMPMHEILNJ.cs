/*
 * Works out a suggested print size for a graph and its title, then opens the host's size dialog
 * with that size and a minimum size. The view passed in is bound to the graph and the title only
 * while Show runs, and both are cleared when it ends. Sizes are measured in inches on a 1×1 bitmap
 * at 96 DPI. They start at twice the minimum and are pushed toward a 1.5 : 1 width-to-height
 * ratio, in multiples of SizeStep.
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
    public class KCADEMJKDHAEEPMFHCLGCFLJKNBMPMHEILNJ : IGraphPrintDialog
    {
        private readonly MIFEKEAHHBCBPNFBEFHOCJDPBDCKHMMFNKJP host;
        private readonly IGraphPrintView content;
        private const float Dpi = 96f;
        /// <summary>
        /// Suggested widths and heights are rounded to multiples of this step.
        /// </summary>
        private const float SizeStep = 0.5208333f;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KCADEMJKDHAEEPMFHCLGCFLJKNBMPMHEILNJ(MIFEKEAHHBCBPNFBEFHOCJDPBDCKHMMFNKJP host, IGraphPrintView content)
        {
            IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            // Both arguments are required; a null host or content throws ArgumentNullException.
            if (host == null || content == null)
            {
                throw new ArgumentNullException();
            }
            this.host = host;
            this.content = content;
            this.host.LGGFMLGPODMFIFGDCPHODCDBFGNJNJDLLHAB().HFOCGBMJHIMNCBABIOBLOIBIMJPEDPDGGHKE(this.content);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show(IXYGraph graph, string title)
        {
            // The view needs Graph set before anything draws it, since its DrawGraph throws
            // without it.
            content.Graph = graph;
            content.PMMCOHCGLHGGKPBGAEGDLMHPEOBPDPLHDJDG(title);
            float margin, titleHeight;
            SizeF minSize, titleSize, size;
            // Measuring on a tiny bitmap with PageUnit set to Inch gives all sizes in inches.
            using (Bitmap bitmap = new Bitmap(1, 1))
            {
                bitmap.SetResolution(Dpi, Dpi);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.PageUnit = GraphicsUnit.Inch;
                    margin = graph.GetMarginPU(graphics);
                    titleHeight = PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(graphics, graph.Font);
                    minSize = graph.GetMinSize(graphics);
                    // The minimum height reserves the same caption strip that DrawGraph later
                    // takes from the bottom.
                    minSize.Height += margin + titleHeight;
                    float minWidth = minSize.Width;
                    titleSize = graphics.MeasureString(title, graph.Font);
                    // The minimum width must also fit the title plus one margin on each side.
                    minSize.Width = Math.Max(minWidth, titleSize.Width + 2 * margin);
                    size = new SizeF(2 * minSize.Width, 2 * minSize.Height);
                    // If the doubled size is narrower than 1.5 times its height, the width grows
                    // to 1.5 × height, rounded up to the step. For example, with a height of 4, 6
                    // / 0.5208333 gives 11.52, which rounds up to 12, so the width becomes 6.25.
                    if (size.Width < 1.5f * size.Height)
                    {
                        size.Width = (float) Math.Ceiling(1.5f * size.Height / SizeStep) * SizeStep;
                        size.Height = (float) Math.Round(size.Height / SizeStep) * SizeStep;
                    }
                    else
                    {
                        size.Height = size.Width / 1.5f;
                        if (size.Height < minSize.Height)
                        {
                            size.Height = (float) Math.Ceiling(2 * minSize.Height / SizeStep) * SizeStep;
                            size.Width = (float) Math.Round(1.5f * size.Height / SizeStep) * SizeStep;
                        }
                        else
                        {
                            // Both sides are rounded to the nearest step, so the ratio can drift
                            // slightly from 1.5.
                            size.Height = (float) Math.Round(size.Height / SizeStep) * SizeStep;
                            size.Width = (float) Math.Round(size.Width / SizeStep) * SizeStep;
                        }
                    }
                }
            }
            ECUFlasher.Logger.ExportSizeDialogExtensions.ShowWithMinSize(host, size, minSize);
            // Clearing the view afterwards stops it from keeping a reference to the graph.
            content.Graph = null;
            content.PMMCOHCGLHGGKPBGAEGDLMHPEOBPDPLHDJDG(null);
        }
    }
}
