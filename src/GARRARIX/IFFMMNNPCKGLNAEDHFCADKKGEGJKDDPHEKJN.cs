/*
 * Sizes and opens an export dialog for a set of log graphs. The constructor binds a line view to
 * the attribute container. Show attaches the loader and the per-log graphs to that line, measures
 * a minimum size in inches, and grows it to a 3:2 box snapped to 0.5208333-inch steps (50 pixels
 * at 96 dpi). After the dialog returns, the graph and both assigned lists are detached from the
 * line again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GARRARIX
{
    public class IFFMMNNPCKGLNAEDHFCADKKGEGJKDDPHEKJN : FIJEKPKEECEOOFFOABHKEGONHKFIFMHJJBJD
    {
        private readonly OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.MIFEKEAHHBCBPNFBEFHOCJDPBDCKHMMFNKJP attributeContainer;
        private readonly IMultiLogPrintView line;

        // Image resolution in dpi
        private const float ImageResolution = 96.0f;
        // Step for graph width and height, in inches
        private const float SizeStep = 0.5208333f;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public IFFMMNNPCKGLNAEDHFCADKKGEGJKDDPHEKJN(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.MIFEKEAHHBCBPNFBEFHOCJDPBDCKHMMFNKJP argAttrubuteContainer, IMultiLogPrintView lineToUpdate)
        {
            // Both arguments are required; the exception names neither one.
            if (argAttrubuteContainer == null || lineToUpdate == null)
                throw new ArgumentNullException();

            attributeContainer = argAttrubuteContainer;
            // The line is handed to an object obtained from the container before it is stored
            // here.
            attributeContainer.LGGFMLGPODMFIFGDCPHODCDBFGNJNJDLLHAB().HFOCGBMJHIMNCBABIOBLOIBIMJPEDPDGGHKE(lineToUpdate);
            line = lineToUpdate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show(MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK loader, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NFMMKEEABNMBDGEKINJNJLJFIDNEIPIKNCIP info)
        {
            // Show can be called many times: each call sets up the line's state and clears it
            // again at the end.
            if (loader == null || info == null)
                throw new ArgumentNullException();

            line.Graph = loader;

            AssignLogGraphs(loader, info);

            var size = new SizeF(0f, 0f);
            SizeF graphParentSize;

            // The 1x1 bitmap exists only to provide a Graphics object at a fixed 96 dpi for
            // measuring; nothing is drawn.
            using (var bitmap = new System.Drawing.Bitmap(1, 1))
            {
                bitmap.SetResolution(ImageResolution, ImageResolution);

                using (var graph = System.Drawing.Graphics.FromImage(bitmap))
                {
                    graph.PageUnit = System.Drawing.GraphicsUnit.Inch;

                    // First, get minimum size of the graph
                    graphParentSize = loader.GetMinSize(graph);
                    // Get size of the labels
                    var trackerLabelSize = GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH.KBNBPFOMBILLIJLPOLPEKEEDEJGPHEOCLKND(graph, line.HGNIAMLEPHGLJJBKKKCACIFINFKNDPLIACEG(), line.PJPEPDNCBOHCOMFKCAJNICBGINDHDKBJAEFF(), loader.Font);
                    // The tracker labels are stacked under the graph with one margin between them,
                    // while the width only has to fit the wider of the two.
                    graphParentSize.Height += trackerLabelSize.Height + loader.GetMarginPU(graph);
                    graphParentSize.Width = Math.Max(graphParentSize.Width, trackerLabelSize.Width);
                    
                    // Width and height of graph, which can grow or shrink
                    size = new SizeF(2 * graphParentSize.Width, 2 * graphParentSize.Height);

                    // Taller than 3:2, so the width is widened instead. For a 1x2 minimum, the
                    // doubled size is 2x4, the width becomes ceil(6/0.5208)=12 steps = 6.25, and
                    // the height becomes round(7.68)=8 steps ≈ 4.17.
                    if (size.Width < 1.5f * size.Height)
                    {
                        size.Width = (float)(Math.Ceiling(1.5f * size.Height / SizeStep)) * SizeStep;
                        size.Height = (float)(Math.Round(size.Height / SizeStep)) * SizeStep;
                    }
                    else
                    {
                        // Wide enough, so the height follows from the width. For a 2x1 minimum,
                        // the doubled size is 4x2, the height 4/1.5≈2.67 rounds to 5 steps ≈ 2.60,
                        // and the width rounds to 8 steps ≈ 4.17.
                        size.Height = size.Width / 1.5f;
                        if (size.Height < graphParentSize.Height)
                        {
                            size.Height = (float)(Math.Ceiling(2 * graphParentSize.Height / SizeStep)) * SizeStep;
                            size.Width = (float)(Math.Round(1.5f * size.Height / SizeStep)) * SizeStep;
                        }
                        else
                        {
                            size.Height = (float)(Math.Round(size.Height / SizeStep)) * SizeStep;
                            size.Width = (float)(Math.Round(size.Width / SizeStep)) * SizeStep;
                        }
                    }
                }
            }

            // The unpadded measured size goes along as the dialog's minimum, and the snapped size
            // is the initial size.
            ECUFlasher.Logger.ExportSizeDialogExtensions.ShowWithMinSize(attributeContainer, size, graphParentSize);
            
            // Undo everything Show and AssignLogGraphs set on the line, so that it no longer
            // refers to this loader.
            line.Graph = null;
            line.KGMFPJDNNAHJKIKMDOPLAOHENEKNGENFHJNE(null);
            line.MJGOLNONCGIKJEGMGMDJFDNGJIAAADLOFALN(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AssignLogGraphs(MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK loader, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NFMMKEEABNMBDGEKINJNJLJFIDNEIPIKNCIP info)
        {
            var gr = new List<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>();
            var graphLines = new MELTALIO.GHCAHCMOIHFMNMAAMAMPPFAHGCHKEJLHFKFH();

            // Flattens every case of every log and keeps the cases with SwlPointIndex >= 0. Each
            // kept case is numbered by its position among the kept cases, so loader.GraphLines
            // must be ordered the same way.
            var compressIndexes = info.Logs
                .SelectMany(hdl => hdl.Cases.SelectMany(cl => cl), (hdl, c) => new { Log = hdl, Case = c })
                .Where(r => r.Case.SwlPointIndex >= 0)
                .Select((r, ind) => new { r.Log, Ind = ind });

            IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC prFl = null;
            // Only the first kept case of each run of consecutive cases from one log counts. A log
            // whose cases come back after another log's is added again, and a log with no kept
            // cases adds nothing.
            foreach (var c in compressIndexes)
                if (!ReferenceEquals(c.Log, prFl))
                {
                    prFl = c.Log;
                    gr.Add((IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH)c.Log.ParentLogGraph);
                    graphLines.Add(loader.GraphLines[c.Ind]);
                }

            line.MJGOLNONCGIKJEGMGMDJFDNGJIAAADLOFALN(gr.AsReadOnly());
            line.KGMFPJDNNAHJKIKMDOPLAOHENEKNGENFHJNE(graphLines);
        }
    }
}
