/*
 * Works out a page size for exporting a log graph and opens a size dialog seeded with it. The
 * constructor rejects null arguments, stores the page settings and print view, and passes the view
 * to an object obtained from the page settings. Show attaches the graph and log to the print view
 * and measures the graph's minimum size plus label text on an off-screen surface, in inches. It
 * doubles that size, fits it to a 3:2 width-to-height shape snapped to a fixed step, hands both
 * sizes on, and then detaches the graph and log. GetLabelWidth reads Graph and Log from the print
 * view, so it only works after Show has set them.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Fennoro.Apps.DisplayLog;
using Microsoft.Practices.Unity;
using System.Runtime.CompilerServices;

namespace GARRARIX
{
    public class EIIHDPOOPDIHAMDDGEAOFPBONOKNALIDKHKG : ILogPrintDialog
    {
        readonly OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.MIFEKEAHHBCBPNFBEFHOCJDPBDCKHMMFNKJP m_pageSettings;
        readonly ILogPrintView m_printDoc;

        /// <summary>
        /// Resolution of the measuring bitmap, so text and graph sizes come out as if drawn at 96
        /// dots per inch.
        /// </summary>
        const float dpi = 96f;
        /// <summary>
        /// Page sizes are snapped to whole multiples of this step, in inches; 0.5208333 × 96 dpi ≈
        /// 50.
        /// </summary>
        const float sizeStep = 0.5208333f;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public EIIHDPOOPDIHAMDDGEAOFPBONOKNALIDKHKG(OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD.MIFEKEAHHBCBPNFBEFHOCJDPBDCKHMMFNKJP pageSettings, ILogPrintView printDoc)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
          // One unnamed ArgumentNullException covers both arguments, so the exception does not say
          // which one was null.
          if (pageSettings == null || printDoc == null)
            {
                throw new ArgumentNullException();
            }
          m_pageSettings = pageSettings;
            m_printDoc = printDoc;
            m_pageSettings.LGGFMLGPODMFIFGDCPHODCDBFGNJNJDLLHAB().HFOCGBMJHIMNCBABIOBLOIBIMJPEDPDGGHKE(m_printDoc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Show(MELTALIO.CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK op, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC pstd, Fennoro.Apps.DisplayLog.PrintType totypes)
        {
            var pageSize = new SizeF(0, 0);

                m_printDoc.Graph = op;
                m_printDoc.Log = pstd;
                m_printDoc.NPNBCBEKNHHBPFHNPIDALKOEIOEHFHLLPDIE(totypes);

            SizeF psize;

            // A 1x1 bitmap gives a Graphics with a fixed resolution for measuring only, without
            // needing a window or printer.
            using (Bitmap bmp = new Bitmap(1, 1))
            {
                bmp.SetResolution(dpi, dpi);

                using (Graphics g = Graphics.FromImage(bmp))
                {
                    // Inch page units make GetMinSize, MeasureString and the margin all come back
                    // in inches, so they can be added and compared directly.
                    g.PageUnit = GraphicsUnit.Inch;

                    psize = op.GetMinSize(g);
                    // Extra height of 3.3 times a font-based measure plus the graph margin is
                    // added to the graph's own minimum height.
                    psize.Height += (3.3f * BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(g, op.Font)) + op.GetMarginPU(g);

                    // The width must also fit the widest label line, such as the log name, the
                    // depth line or the test number.
                    psize.Width = Math.Max(psize.Width, GetLabelWidth(g));
                    pageSize = new SizeF((2) * psize.Width, (2) * psize.Height);

                    // Aims at width = 1.5 × height. Example: psize 2 × 1.5 gives a page of 4 × 3;
                    // 4 < 4.5, so width = ceil(8.64) × step = 4.6875 and height = round(5.76) ×
                    // step = 3.125.
                    if (pageSize.Width < (1.5f * pageSize.Height))
                    {
                        pageSize.Width = (float)Math.Ceiling((1.5f * pageSize.Height) / sizeStep) * sizeStep;
                        pageSize.Height = (float)Math.Round(pageSize.Height / sizeStep) * sizeStep;
                    }
                    else
                    {
                        // Example: psize 4 × 1 gives a page of 8 × 2; height = 8 / 1.5 ≈ 5.333 is
                        // not below 1, so height = round(10.24) × step ≈ 5.208 and width =
                        // round(15.36) × step = 7.8125.
                        pageSize.Height = pageSize.Width / 1.5f;

                        if (pageSize.Height < psize.Height)
                        {
                            pageSize.Height = (float)Math.Ceiling((2 * psize.Height) / sizeStep) * sizeStep;
                            pageSize.Width = (float)Math.Round((1.5f * pageSize.Height) / sizeStep) * sizeStep;

                        }
                        else
                        {
                            pageSize.Height = (float)Math.Round(pageSize.Height / sizeStep) * sizeStep;
                            pageSize.Width = (float)Math.Round(pageSize.Width / sizeStep) * sizeStep;
                        }
                    }
                }
            }

          // Passes the suggested page size together with psize, the unscaled minimum, as the lower
          // bound for the dialog.
          ECUFlasher.Logger.ExportSizeDialogExtensions.ShowWithMinSize(m_pageSettings, pageSize, psize);

                // Graph and Log are cleared only after the dialog call returns normally.
                m_printDoc.Graph = null;
                m_printDoc.Log = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float GetLabelWidth(Graphics g)
        {
            var textSize = g.MeasureString(m_printDoc.Log.Name, m_printDoc.Graph.Font);
            var width = textSize.Width;

            // The depth index comes from the single-case graph in single-case mode, otherwise from
            // the multi-case graph.
            int nCurrentDepthInd = m_printDoc.AOGNAEKDOEADBKAFKABMMAFGEOHIAECDKMBI() == PrintType.HptDissipationSingleCase ? m_printDoc.Log.SingleCaseGraph.DepthInd : m_printDoc.Log.MultiCaseGraph.DepthInd;
            float nameWidth = width;

            textSize = g.MeasureString
            (
                string.Format
                (
                    EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(25802),
                    m_printDoc.Log.Depths[nCurrentDepthInd]
                ),
                m_printDoc.Graph.Font
            );

            width = Math.Max(nameWidth, textSize.Width);

            if (m_printDoc.AOGNAEKDOEADBKAFKABMMAFGEOHIAECDKMBI() == PrintType.HptDissipationSingleCase)
            {
                var depthWidth = width;

                // The test line appears only in single-case mode and shows CaseInd + 1, so case
                // index 0 is shown as "Test: 1".
                textSize = g.MeasureString
                (
                    string.Format
                    (
                        "Test: {0}",
                        m_printDoc.Log.SingleCaseGraph.CaseInd + 1
                    ),
                    m_printDoc.Graph.Font
                );

                width = Math.Max(depthWidth, textSize.Width);
            }

            return width;
        }
    }
}
