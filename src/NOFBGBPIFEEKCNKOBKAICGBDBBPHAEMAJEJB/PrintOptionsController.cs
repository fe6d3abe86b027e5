/*
 * Prepares a print options dialog from a print document, shows it, and writes the user's choices
 * back into the document. Show drives the sequence. It works out which option groups are visible
 * from the print type and the document's contents, fills them with the document's current values,
 * gives footer data to the footer controller, and then shows the view. The footer controller
 * receives the dialog result before the cancel check. Chosen values are copied back only for
 * groups that were made visible. The read-only properties let callers read further view settings
 * after the dialog closes.
 */
using System;
using System.Linq;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    public class PrintOptionsController : OFIFBPEAIKJCPEGMJHMEGCBAEHDKAMJEGLBO
    {
        private readonly JJANKOPAKCGIDJAOHCHJPGPFKMLLBMENGIBC printOptionsView;

        /// <summary>
        /// Holds the object returned by InitializeView, which is what later receives footer data
        /// and the dialog result.
        /// </summary>
        private readonly HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB footerController;

        public PrintOptionsController(JJANKOPAKCGIDJAOHCHJPGPFKMLLBMENGIBC view, HOONCFAAPOALGDLABNOJMHINIBFGPOMLECGB footer)
        {
            // Both dependencies are required; the exception names no parameter.
            if (view == null || footer == null) { throw new ArgumentNullException(); }

            printOptionsView = view;
            // Binds the footer to the view's footer options area and keeps the result of that
            // call.
            footerController = footer.InitializeView(printOptionsView.FooterOptions);
        }

        public bool Show(GARRARIX.GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH printDocument)
        {
            // A zero count hides the file-inclusion option; one versus more decides
            // MultipleInfFiles.
            int infFileCount = printDocument.IIJEKAPLMPJNPKOLFCCIPJEEPFJHFBMLMCHJ();
            // All three dissipation print types use the heat dissipation label for included files.
            bool isDissipation = Fennoro.Apps.DisplayLog.PrintType.HptDissipationSingleCase == printDocument.PrintType
                || Fennoro.Apps.DisplayLog.PrintType.HptDissipationMultiCase == printDocument.PrintType
                || Fennoro.Apps.DisplayLog.PrintType.HptDissipationSwl == printDocument.PrintType;

            // The as cast gives null when the document's log is another type. It is only
            // dereferenced below for single-case or multi-case dissipation.
            IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC dissipationLog =
                printDocument.MDLELDNHLLGCNKNAEMJLOOMDGMHBEHDPDCFO() as IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC;


            printOptionsView.Type = printDocument.PrintType;
            printOptionsView.GraphsPerPageVisible = IsGraphsPerPageSupported(printDocument.PrintType);

            if (printOptionsView.GraphsPerPageVisible)
            {
                // The stored page count is clamped to the computed maximum; for example, a stored
                // 6 with a maximum of 4 shows 4.
                printOptionsView.MaxGraphsPerPage = CalculateMaxGraphsPerPage(printDocument);
                printOptionsView.GraphsPerPage =
                    Math.Min(printDocument.ALAJPDIKOPGPCLGHCALONOCBOLEHHFFGLDMA(), printOptionsView.MaxGraphsPerPage);
            }

            printOptionsView.IncludeInfFilesVisible = infFileCount > 0;
            if (printOptionsView.IncludeInfFilesVisible)
            {
                printOptionsView.IncludeInfFiles = printDocument.LCFPNKOGOFJDMJIOMLOMEPNMNGNAAKNCIGGH();
                printOptionsView.InfFileTypeName = isDissipation ?
                    "HEAT DISSIPATION" :
                    "SSM";
                // The surrounding check excludes zero, so this is true for two or more files.
                printOptionsView.MultipleInfFiles = infFileCount != 1;
            }

            // Single-case dissipation offers the option when there is more than one case or the
            // first case holds more than one entry. Multi-case dissipation needs more than one
            // case. The short-circuit && keeps dissipationLog unread for other print types.
            printOptionsView.IncludeAllDissipationTestsVisible = (
                Fennoro.Apps.DisplayLog.PrintType.HptDissipationSingleCase == printDocument.PrintType
                && (dissipationLog.Cases.Count > 1 || dissipationLog.Cases[0].Count > 1)
            ) || (
                Fennoro.Apps.DisplayLog.PrintType.HptDissipationMultiCase == printDocument.PrintType
                && dissipationLog.Cases.Count > 1
            );

            if (printOptionsView.IncludeAllDissipationTestsVisible)
            {
                printOptionsView.IncludeAllDissipationTests = dissipationLog.PrintAllCases;
            }

            if (Fennoro.Apps.DisplayLog.PrintType.MipResponsePrePost == printDocument.PrintType)
            {
                // The pre log is used when present, otherwise the post log. That log's allowed
                // value types are turned into their titles for the choices.
                IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ log = printDocument.Document.MipResponse.PreLog ?? printDocument.Document.MipResponse.PostLog;

                printOptionsView.AllowedValueTypes =
                    log.GetAllowedValueTypes().Select(x => log.GetValueTypeTitle(x)).ToArray();
            }

            // Footer data is supplied before the dialog opens so the footer area starts from the
            // document's values.
            footerController.OGCONPKAMKNKJHDCPIHEBPGKIJMCGJJPBHFC(GetFooterData(printDocument));
            printOptionsView.BatchPrint = printDocument.KNNOIBIFKOJPIOIPFBBFHEMGMPKBBCCFBGID();

            bool dialogResult = printOptionsView.Show();
            // This call comes before the cancel check, so the footer controller sees both
            // outcomes. Its returned footer data is applied only on OK.
            GARRARIX.DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN view = footerController.FIDKLNDGCDHADJEHDJAOGHCODJNGJCBNKCIH(dialogResult);

            if (!dialogResult) { return false; }

            // Each write-back below is guarded by the same visibility flag used when filling the
            // view, so hidden options never change the document.
            printDocument.GJAJEMBIJKLDAIDAJKBDLFFHCACEHHALLNEE(view);
            if (printOptionsView.GraphsPerPageVisible)
            {
                printDocument.BNGFOINKLKMBEMKFNNHONBDEINOMNDJDBMMD(printOptionsView.GraphsPerPage);
            }

            if (printOptionsView.IncludeInfFilesVisible)
            {
                printDocument.HOHICBPNOHGGEDDKPBNKCBJANINACCAGNJPL(printOptionsView.IncludeInfFiles);
            }

            if (printOptionsView.IncludeAllDissipationTestsVisible)
            {
                dissipationLog.PrintAllCases = printOptionsView.IncludeAllDissipationTests;
            }

            return true;
        }

        /// <summary>
        /// This and the following getters read the view directly and keep no copy. Their values are
        /// meaningful after Show returns.
        /// </summary>
        public bool PrePostResponseLandscape
        {
            get { return printOptionsView.PrePostResponseLandscape; }
        }

        public int[] PrePostResponseDetectors
        {
            get { return printOptionsView.PrePostResponseDetectors; }
        }

        public Fennoro.Components.Graphing.AxisScalingOption BatchXAxisScaling
        {
            get { return printOptionsView.BatchXAxisScaling; }
        }

        public Fennoro.Components.Graphing.AxisScalingOption BatchYAxisScaling
        {
            get { return printOptionsView.BatchYAxisScaling; }
        }

        /// <summary>
        /// Show overwrites this from the document, so a value set here before Show does not survive
        /// it.
        /// </summary>
        public bool BatchPrint
        {
            get { return printOptionsView.BatchPrint; }
            set { printOptionsView.BatchPrint = value; }
        }

        /// <summary>
        /// Builds footer data from the first suitable log for the print type. The list-based cases
        /// skip logs that give no result. For example, a null pre log with a post log present gives
        /// the post log's data. Unlisted print types, and lists where no log qualifies, give null.
        /// </summary>
        private GARRARIX.DPLFODFABAOAANIJKPEDPBMIFLHIOJIIKKPN GetFooterData(GARRARIX.GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH printDocument)
        {
            switch (printDocument.PrintType)
            {
                case Fennoro.Apps.DisplayLog.PrintType.HptDissipationSingleCase:
                case Fennoro.Apps.DisplayLog.PrintType.HptDissipationMultiCase:
                    return IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PMLIGBADFMKBFKDMGONFHGJBOCALEILNOGMJ.GINKDJCIEGBLFNMOMDCLGIOBBFKNEBDOJOMJ((printDocument.MDLELDNHLLGCNKNAEMJLOOMDGMHBEHDPDCFO() as IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC).ParentLog);

                case Fennoro.Apps.DisplayLog.PrintType.HptDissipationSwl:
                    // Unlike the other list cases, this one filters nothing, so the first log's
                    // result is returned even if it is null.
                    return (printDocument.Document.HptSwlDoc.Logs.Select(x => IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PMLIGBADFMKBFKDMGONFHGJBOCALEILNOGMJ.GINKDJCIEGBLFNMOMDCLGIOBBFKNEBDOJOMJ(x.ParentLog))).FirstOrDefault();

                case Fennoro.Apps.DisplayLog.PrintType.MipResponsePrePost:
                    return (new IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ[]
                    {
                        printDocument.Document.MipResponse.PreLog,
                        printDocument.Document.MipResponse.PostLog
                    }).Where(x => x != null && x.ParentLog != null).Select(x => IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PMLIGBADFMKBFKDMGONFHGJBOCALEILNOGMJ.GINKDJCIEGBLFNMOMDCLGIOBBFKNEBDOJOMJ(x.ParentLog)).Where(x => x != null).FirstOrDefault();

                case Fennoro.Apps.DisplayLog.PrintType.MipResponseMultiLog:
                    return (printDocument.Document.MipResponse.MultiLog.Logs.Where(x => x.ParentLog != null).Select(x => IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PMLIGBADFMKBFKDMGONFHGJBOCALEILNOGMJ.GINKDJCIEGBLFNMOMDCLGIOBBFKNEBDOJOMJ(x.ParentLog)).Where(x => x != null)).FirstOrDefault();

                case Fennoro.Apps.DisplayLog.PrintType.ShearWavePlot:
                    return IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PMLIGBADFMKBFKDMGONFHGJBOCALEILNOGMJ.GINKDJCIEGBLFNMOMDCLGIOBBFKNEBDOJOMJ(printDocument.Document.SLDataSet);

                case Fennoro.Apps.DisplayLog.PrintType.SingleLog:
                    return IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PMLIGBADFMKBFKDMGONFHGJBOCALEILNOGMJ.GINKDJCIEGBLFNMOMDCLGIOBBFKNEBDOJOMJ(printDocument.Document.SLDataSet);

                case Fennoro.Apps.DisplayLog.PrintType.MultiLog:
                    return (printDocument.Document.Overlay.Logs.Select(x => IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PMLIGBADFMKBFKDMGONFHGJBOCALEILNOGMJ.GINKDJCIEGBLFNMOMDCLGIOBBFKNEBDOJOMJ(x)).Where(x => x != null)).FirstOrDefault();

                case Fennoro.Apps.DisplayLog.PrintType.CrossSection:
                    return (printDocument.Document.CrossSection.Logs.Select(x => IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PMLIGBADFMKBFKDMGONFHGJBOCALEILNOGMJ.GINKDJCIEGBLFNMOMDCLGIOBBFKNEBDOJOMJ(x)).Where(x => x != null)).FirstOrDefault();
            }

            return null;
        }

        /// <summary>
        /// Only these three print types show the graphs-per-page option.
        /// </summary>
        private bool IsGraphsPerPageSupported(Fennoro.Apps.DisplayLog.PrintType printType)
        {
            return printType == Fennoro.Apps.DisplayLog.PrintType.MipResponsePrePost ||
               printType == Fennoro.Apps.DisplayLog.PrintType.MipResponseMultiLog ||
               printType == Fennoro.Apps.DisplayLog.PrintType.CrossSection;
        }

        /// <summary>
        /// Estimates how many stacked graphs fit on the printable page. It falls back to 5 when the
        /// document or graph is missing and never returns less than 1. The MipResponse types match
        /// no case in the switch, so they get 5.
        /// </summary>
        private int CalculateMaxGraphsPerPage(GARRARIX.GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH printDocument)
        {
            Fennoro.Components.Graphing.IStackedLineGraph graph = null;
            float max = 0;

            if (printDocument.Document == null) { return 5; }

            switch (printDocument.PrintType)
            {
                case Fennoro.Apps.DisplayLog.PrintType.SingleLog:
                    if (printDocument.Document.SLDataSet != null) { graph = printDocument.Document.SLDataSet.Graph; }
                    break;

                case Fennoro.Apps.DisplayLog.PrintType.MultiLog:
                    graph = printDocument.Document.Overlay.Graph;
                    break;

                case Fennoro.Apps.DisplayLog.PrintType.CrossSection:
                    graph = printDocument.Document.CrossSection.Graph;
                    break;
            }

            if (graph == null) { return 5; }

            // Page bounds and margins are in hundredths of an inch, hence the divisions by 100
            // below.
            System.Drawing.Printing.PageSettings pageSettings = printDocument.DefaultPageSettings;
            int length;

            if (graph.XAxisVertical)
            {
                // For a vertical X axis, the result is the usable width in inches, times 0.8,
                // minus 2. For example, width 850 with margins of 100 and 100 gives 6.5 × 0.8 − 2
                // = 3.2, which rounds to 3.
                length = (int)Math.Round(((float)pageSettings.Bounds.Width - (pageSettings.Margins.Left + pageSettings.Margins.Right)) * 0.01 * 0.8 - 2.0);
            }
            else
            {
                // A measurement Graphics set to inches gives axis sizes in the same unit as the
                // page length; it is disposed after the calculation.
                System.Drawing.Graphics g = printDocument.PrinterSettings.CreateMeasurementGraphics(pageSettings);
                g.PageUnit = System.Drawing.GraphicsUnit.Inch;

                // Tracks the largest minimum size among every graph's primary and alternate Y
                // axes, taking heights in this branch. This becomes the per-graph band.
                foreach (MELTALIO.IXYGraph l in graph)
                {
                    System.Drawing.SizeF size = l.YAxis.GetMinSize(g);
                    max = Math.Max(max, graph.XAxisVertical ? size.Width : size.Height);

                    size = l.AltYAxis.GetMinSize(g);
                    max = Math.Max(max, graph.XAxisVertical ? size.Width : size.Height);
                }

                float marginPU = graph.GetMarginPU(g);
                float interMarginPU = graph.GetIntraMarginPU(g);
                float xAxisDepth = graph.XAxis.GetDepth(g, marginPU);
                float altXAxisDepth = graph.AltXAxis.GetDepth(g, marginPU);
                int graphLength;

                if (!graph.XAxisVertical)
                {
                    graphLength = pageSettings.Bounds.Height - (pageSettings.Margins.Top + pageSettings.Margins.Bottom);
                }
                else
                {
                    graphLength = pageSettings.Bounds.Width - (pageSettings.Margins.Left + pageSettings.Margins.Right);
                }

                // Takes the usable length in inches, subtracts both X axis depths and adds one
                // intra margin, then divides by 1.1 × max plus the intra margin. Adding one margin
                // reflects that n graphs need only n − 1 gaps. For example, 900 gives 9 inches;
                // depths of 0.5 + 0.5 leave 8; adding 0.2 gives 8.2; and 8.2 over 1.1 × 1.0 + 0.2
                // = 1.3 gives 6.3, which truncates to 6.
                length = (int)((((float)graphLength) / 100f - (xAxisDepth + altXAxisDepth) + interMarginPU) / (1.1f * max + interMarginPU));

                g.Dispose();
            }

            // A page too small for one full graph, or a negative result, still reports 1.
            return length >= 1 ? length : 1;
        }
    }
}
