/*
 * Coordinates printing of a log document. It wraps a print document whose PrintType is bound to
 * the current PrintView, sets up the print, preview and page-setup dialogs, and exposes operations
 * for direct printing, preview printing, batch printing several log files, and page settings.
 * Every public operation first raises the cancelable PrePrint event, then raises margins to the
 * printer's hard limits, then shows its dialogs in a fixed order. The preview window's location
 * and size are written back to a settings object as the user moves or resizes it. A bound boolean
 * tracks whether printing is allowed and re-raises its changes as PrintAllowedChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Fennoro.Log.Graph;
using Fennoro.Components.Graphing;
using GARRARIX;
using KODIKEMAJADDEMECIFOHAOFBGPJHHMJDMOKE;
using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;
using EGEJDAIHPIOHIBCANICELIPCAPFAKOJIEBAC;
using EVDENIA;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
using MELTALIO;
using CALLETO;
using EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD
{
    public class FBADKIOEPIHAFLEPEHNGBDLNNAMKIKIGKDEA : CDAACMFMNKCEOKMOFLAFDLLBLOAAPCKCOCIN
    {
        readonly IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN m_document;
        readonly GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH m_printDocument;

        readonly PrintDialog m_printDialog;
        readonly PrintPreviewDialog m_printPreviewDialog;
        readonly PageSetupDialog m_pageSetupDialog;
        /// <summary>
        /// Working margins in hundredths of an inch. PrePrintFormatting only ever raises them,
        /// while an accepted page-setup dialog in DoPageSettings replaces them.
        /// </summary>
        Margins m_margins;
        /// <summary>
        /// Bound value read by PrintAllowed; its ValueChanged is forwarded through
        /// AttachPrintAllowedChanged.
        /// </summary>
        readonly COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> m_printAllowed;
        DNFEDCMKJNICCLEHDONGDJBEPBGCGJNJBJCI m_genericDisplayLog;
        GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO m_printView;

        public DNFEDCMKJNICCLEHDONGDJBEPBGCGJNJBJCI GenericDisplayLog
        {
            get { return m_genericDisplayLog; }
            set { m_genericDisplayLog = value; }
        }
        public FBADKIOEPIHAFLEPEHNGBDLNNAMKIKIGKDEA(GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH printDocument, IIAAOABBOHCLBPGBPIHNBKPMAFHKPLJENDMN document, PrintDialog printDialog, PrintPreviewDialog printPreviewDialog, PageSetupDialog pageSetupDialog, KIDBFAHKCKIBCCMPDCOHIBJCDCOOGHGAAPFC bindingContext)
        {
            // Starts at 50 on every side, half an inch, before the first PrePrintFormatting call
            // raises any side the printer cannot reach.
            m_margins = new Margins(50, 50, 50, 50);
            if (printDocument == null || document == null || pageSetupDialog == null)
            {
                throw new ArgumentNullException();
            }
            m_document = document;
            KDEINEKIPILPGKJEGFELKBFLJLBLILOGMKIA<GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH> printDocumentBinding = KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.APGCHEDPAPAIKILJIJAGLKPJBEEHLAIMNDFB<GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH>(printDocument, bindingContext);
            // The binding expression takes the print document's PrintType from
            // PrintView.PrintType; the lambda reads PrintView whenever the binding evaluates, not
            // at construction.
            m_printDocument = ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH, Fennoro.Apps.DisplayLog.PrintType, Fennoro.Apps.DisplayLog.PrintType>(printDocumentBinding.To<Fennoro.Apps.DisplayLog.PrintType>(doc => doc.PrintType).From(() => PrintView.PrintType));
            m_printDocument.Document = m_document;
            m_printDialog = printDialog;
            m_printDialog.UseEXDialog = true;
            m_printDialog.AllowPrintToFile = true;
            m_printDialog.AllowSomePages = false;
            m_printDialog.AllowSelection = false;
            m_printDialog.Document = (PrintDocument) m_printDocument;
            m_printPreviewDialog = printPreviewDialog;
            m_printPreviewDialog.StartPosition = FormStartPosition.Manual;
            // A saved location is reused only if ScreenHelper reports it on screen; otherwise the
            // preview opens at (10,10) instead of somewhere the user cannot reach.
            m_printPreviewDialog.Location = ScreenHelper.IsOnScreen(NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PrintPreviewLocation) ? NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PrintPreviewLocation : new Point(10, 10);
            m_printPreviewDialog.Size = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PrintPreviewSize;
            m_printPreviewDialog.WindowState = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PrintPreviewWindowState;
            // Handlers are attached after size, location and window state are restored, so
            // restoring them here writes nothing back to settings.
            m_printPreviewDialog.SizeChanged += PrintPreviewDialog_SizeChanged;
            m_printPreviewDialog.LocationChanged += PrintPreviewDialog_LocationChanged;
            m_printPreviewDialog.UseAntiAlias = true;
            m_printPreviewDialog.Document = (PrintDocument) m_printDocument;
            m_printPreviewDialog.Text = "";
            // The stream is disposed right after the Icon is built, since it is only needed to
            // construct the icon.
            using (Stream iconStream = typeof(LDHCDKJOJBGKCGAMAJGDINPGEOCJCDBHAOAJ).Assembly.GetManifestResourceStream("PrintPreviewDialog.ico"))
            {
                m_printPreviewDialog.Icon = new Icon(iconStream);
            }

            m_pageSetupDialog = pageSetupDialog;
            // AttachPrintAllowedChanged is passed as a callback that subscribes to the bound
            // value's ValueChanged, so each change surfaces as PrintAllowedChanged.
            m_printAllowed = JIOBJOMMDPPHEEPOHOMJEGMLLHNEPMGEGEDI.BDCLMLCAOECJAFGDBMKFDMDMDHKBMHNILJDL<COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>>(ONNGJOOMHDNNOMPCNENEONAECLBHOCIFHPEF.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF<COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool>, bool, bool>(KFOMPPEFHIDFAHJPPHOKHBBOOEONMMEMEILC.AOIMAMBHIDGCGGMDOJHJNJHNPLOOEDPJAAAN<bool>(bindingContext).From(() => PrintView.PrintAllowed)), AttachPrintAllowedChanged);
        }
        public GPDFLAFJODMAOIICEBCCOECPHIJFEPDJDLLH PrintDocument
        {
            get { return m_printDocument; }
        }
        public GIEAFBIIGMPOFFBHKLKDOLDCOLFAMHOOCBFO PrintView
        {
            get { return m_printView; }
            set
            {
                // Reassigning the same instance is ignored, so PrintViewChanged fires only on a
                // real change.
                if (value == m_printView)
                {
                    return;
                }
                m_printView = value;
                OnPrintViewChanged();
            }
        }

        public event EventHandler PrintViewChanged;

        protected virtual void OnPrintViewChanged()
        {
            if (PrintViewChanged != null) {
                PrintViewChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Order: a PrePrint handler may cancel, margins are clamped, the print dialog must return
        /// OK, and the page setup panel must return true. Failing any step prints nothing, and
        /// printing then happens directly with no preview.
        /// </summary>
        public void PrintToDefaultPrinter()
        {
            if (OnPrePrint()) {
                return;
            }
            PrePrintFormatting();
            m_printDialog.Document = PrintDocument;
            if (DialogResult.OK != m_printDialog.ShowDialog() || !PrintDocument.PageSetupPanel.Show(PrintDocument)) {
                return;
            }
            PrintDocument.Print();
        }
        public void PrintAllToDefaultPrinter()
        {
            // The current dataset is put back after the batch so the document ends up showing what
            // it showed before. The early return below happens before anything has changed.
            FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH savedDataSet = PrintDocument.Document.SLDataSet;
            m_printDialog.Document = PrintDocument;
            if (OnPrePrint()) {
                return;
            }
            // AutoScale is only the default; after both setup dialogs succeed, the page setup
            // panel's batch choices replace it.
            AxisScalingOption xScaling = AxisScalingOption.AutoScale;
            AxisScalingOption yScaling = AxisScalingOption.AutoScale;
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(44382);
            openFileDialog.Multiselect = true;
            Queue<FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH> printLogs = new Queue<FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH>();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                IStackedLineGraph graph = PrintDocument.Document.SLDataSet.Graph;
                IEnumerable<DefaultGraphInfo> graphLayout = PrintDocument.Document.SLDataSet.GraphLayout;

                // Scratch model graph, given one sub-graph per series in the current graph so Y
                // scales can be copied one to one. In AutoScale mode it accumulates the combined
                // axis ranges of all loaded files.
                StackedLineGraph stackedLineGraph = new StackedLineGraph();
                stackedLineGraph.ElevationMode = graph.ElevationMode;
                foreach (IXYGraph series in graph)
                {
                    stackedLineGraph.AddGraph();
                }
                stackedLineGraph.CopyYScalesFromGraph(graph as StackedLineGraph);
                stackedLineGraph.CopyXScaleFromGraph(graph as StackedLineGraph);
                // The print-all cursor is turned off again on every exit after this point: both
                // cancels and the normal end.
                PrintDocument.EnablePrintAllCursor(true);
                PrintDocument.PrintType = Fennoro.Apps.DisplayLog.PrintType.SingleLog;
                PrePrintFormatting();
                if (!PrintDocument.PageSetupPanel.Show(PrintDocument))
                {
                    PrintDocument.EnablePrintAllCursor(false);
                    return;
                }
                if (m_printDialog.ShowDialog() == DialogResult.Cancel)
                {
                    PrintDocument.EnablePrintAllCursor(false);
                    return;
                }
                else
                {
                    PrintDocument.PrinterSettings.PrinterName = m_printDialog.PrinterSettings.PrinterName;
                }

                xScaling = PrintDocument.PageSetupPanel.BatchXAxisScaling;
                yScaling = PrintDocument.PageSetupPanel.BatchYAxisScaling;
                // The first file seeds the model's ranges; each later file can only widen them.
                bool doFirst = true;
                foreach (string fileName in openFileDialog.FileNames)
                {
                    // Each file gets its own fresh graph with the current elevation mode, layout
                    // and graph settings, so all files print with the same appearance.
                    FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH newSLDataSet = GenericDisplayLog.PLONAMNKPLGKGGFFCJMCLGAAODOLKMOCDBPI(fileName);
                    ((LDCDDKAFEBIAKDNPAPPAHNCCMAFPLKEMHJCB) newSLDataSet).AttachToGraph(new StackedLineGraph() { ElevationMode = graph.ElevationMode });
                    newSLDataSet.GraphLayout = graphLayout;
                    newSLDataSet.Graph.CopySettingsFromGraph(graph as StackedLineGraph);
                    if (newSLDataSet is JGOCAKBFJDHIDCADKHBCONJLDEOCPKEIGHDB)
                    {
                        // When the current graph holds any series of this type, the loaded log
                        // receives the image display's default image, or null if there is none.
                        // SetImage runs once for each matching series.
                        if (graph.Any<IXYGraph>((p) => { return p is LOJMGDEGCDNPFHBFHPJLDHMAFGBGHECMMIMB; }))
                        {
                            JGOCAKBFJDHIDCADKHBCONJLDEOCPKEIGHDB errorDefaultLog = newSLDataSet as JGOCAKBFJDHIDCADKHBCONJLDEOCPKEIGHDB;
                            for (int i = 0; i < graph.Count; i++)
                            {
                                if (graph[i] is LOJMGDEGCDNPFHBFHPJLDHMAFGBGHECMMIMB)
                                {
                                    errorDefaultLog.SetImage(graph.ImageDisplay.DefaultImage?.Image);
                                }
                            }
                        }
                    }
                    // AutoScale: the first file's Y scales seed the model, and each later file is
                    // passed through SyncMinMaxToGraph against it. FromModelLog: each file takes
                    // the model's Y scales, which were copied from the current graph above. Any
                    // other option leaves the file's own scales.
                    if (yScaling == AxisScalingOption.AutoScale)
                    {
                        if (doFirst) { stackedLineGraph.CopyYScalesFromGraph(newSLDataSet.Graph as StackedLineGraph); }
                        else { newSLDataSet.Graph.SyncMinMaxToGraph(stackedLineGraph); }
                    }
                    else if (yScaling == AxisScalingOption.FromModelLog)
                    {
                        newSLDataSet.Graph.CopyYScalesFromGraph(stackedLineGraph);
                    }
                    // The X range becomes the union of all files. For example, files spanning
                    // 0..100 and 20..150 give a model range of 0..150.
                    if (xScaling == AxisScalingOption.AutoScale)
                    {
                        if (doFirst)
                        {
                            stackedLineGraph.XAxis.Max = newSLDataSet.Graph.XAxis.Max;
                            stackedLineGraph.XAxis.Min = newSLDataSet.Graph.XAxis.Min;
                        }
                        else
                        {
                            stackedLineGraph.XAxis.Max = Math.Max(stackedLineGraph.XAxis.Max, newSLDataSet.Graph.XAxis.Max);
                            stackedLineGraph.XAxis.Min = Math.Min(stackedLineGraph.XAxis.Min, newSLDataSet.Graph.XAxis.Min);
                        }
                    }
                    else if (xScaling == AxisScalingOption.FromModelLog)
                    {
                        newSLDataSet.Graph.CopyXScaleFromGraph(stackedLineGraph);
                    }
                    printLogs.Enqueue(newSLDataSet);
                    doFirst = false;
                }
                // A second pass is needed because the combined range is known only after every
                // file is loaded. Each queued log then receives the final combined scales.
                if (xScaling == AxisScalingOption.AutoScale || yScaling == AxisScalingOption.AutoScale)
                {
                    foreach (FNNMAMODALCKJKLGBMODDBONHNPFEAGBILBH p in printLogs)
                    {
                        if (xScaling == AxisScalingOption.AutoScale) { p.Graph.CopyXScaleFromGraph(stackedLineGraph); }
                        if (yScaling == AxisScalingOption.AutoScale) { p.Graph.CopyYScalesFromGraph(stackedLineGraph); }
                    }
                }

                // Logs are queued in the order the file dialog returned them. Printing happens
                // from the preview dialog, not here.
                PrintDocument.PrintAllLogs = printLogs;
                m_printPreviewDialog.Document = PrintDocument;
                m_printPreviewDialog.ShowDialog();
            }
            PrintDocument.EnablePrintAllCursor(false);
            // Reached both after the preview closes and when the file dialog is cancelled.
            PrintDocument.Document.SLDataSet = savedDataSet;
            openFileDialog.Dispose();
        }
        /// <summary>
        /// Unlike PrintToDefaultPrinter, the page setup panel is shown before the print dialog, and
        /// the result goes to the preview window instead of straight to the printer.
        /// </summary>
        public void PrintToPrinterSelect()
        {
            if (OnPrePrint()) {
                return;
            }
            PrePrintFormatting();
            if (!PrintDocument.PageSetupPanel.Show(PrintDocument))
            {
                return;
            }
            if (m_printDialog.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            PrintDocument.PrinterSettings.PrinterName = m_printDialog.PrinterSettings.PrinterName;
            m_printPreviewDialog.Document = PrintDocument;
            m_printPreviewDialog.ShowDialog();
        }

        /// <summary>
        /// After OK, checks that the space left inside the chosen margins is at least maxMargin in
        /// both directions. If the helper returned 12, the threshold would be 240, so a paper width
        /// of 850 with margins of 400 and 400 leaves 50 and triggers the reset.
        /// </summary>
        public void DoPageSettings()
        {
            if (OnPrePrint()) {
                return;
            }
            PrePrintFormatting();
            m_pageSetupDialog.Document = PrintDocument;
            m_pageSetupDialog.PageSettings = PrintDocument.DefaultPageSettings;
            m_pageSetupDialog.PrinterSettings = PrintDocument.PrinterSettings;
            if (DialogResult.OK == m_pageSetupDialog.ShowDialog())
            {
                Graphics graphics = PrintDocument.PrinterSettings.CreateMeasurementGraphics();
                PageSettings newPageSettings = PrintDocument.DefaultPageSettings;
                graphics.PageUnit = GraphicsUnit.Display;
                // Measured in Display units against the default control font; the graphics object
                // is disposed right after this measurement.
                int maxMargin = (int) (20f * PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.CKAONFGPIMLLHDLJNCGONLIJHKJJFNLKIIPJ(graphics, Control.DefaultFont));
                graphics.Dispose();
                if (newPageSettings.PaperSize.Width - (newPageSettings.Margins.Left + newPageSettings.Margins.Right) < maxMargin || newPageSettings.PaperSize.Height - (newPageSettings.Margins.Top + newPageSettings.Margins.Bottom) < maxMargin)
                {
                    // Rejected settings are replaced by fresh printer defaults, and m_margins
                    // keeps its previous values.
                    PrintDocument.DefaultPageSettings = new PageSettings(PrintDocument.PrinterSettings);
                    return;
                }
                // Cloned so m_margins is a separate object from the margins held by the page
                // settings.
                m_margins = (Margins) newPageSettings.Margins.Clone();
            }
        }
        public bool PrintAllowed
        {
            get
            {
                return m_printAllowed.Value;
            }
        }

        public event EventHandler PrintAllowedChanged;

        protected virtual void OnPrintAllowedChanged()
        {
            if (PrintAllowedChanged != null) {
                PrintAllowedChanged(this, EventArgs.Empty);
            }
        }

        public event CancelEventHandler PrePrint;

        protected virtual void OnPrePrint(CancelEventArgs e)
        {
            if (PrePrint != null) {
                PrePrint(this, e);
            }
        }

        /// <summary>
        /// Returns true when any PrePrint handler set Cancel; with no subscribers it returns false.
        /// Every public operation returns immediately on true.
        /// </summary>
        bool OnPrePrint()
        {
            CancelEventArgs et = new CancelEventArgs();
            OnPrePrint(et);
            return et.Cancel;
        }

        void PrintPreviewDialog_LocationChanged(object sender, EventArgs e)
        {
            // Only the normal-state position is saved, so maximizing or minimizing does not
            // overwrite the position to restore.
            if (m_printPreviewDialog.WindowState == FormWindowState.Normal) {
                NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PrintPreviewLocation = m_printPreviewDialog.Location;
            }
        }

        void PrintPreviewDialog_SizeChanged(object sender, EventArgs e)
        {
            if (m_printPreviewDialog.WindowState == FormWindowState.Normal)
            {
                Size previewSize;
                using (Graphics graphics = m_printPreviewDialog.CreateGraphics())
                {
                    // Stored size is normalized to 96 DPI; for example, 1200 pixels wide at 144
                    // DPI is stored as 800.
                    float width = m_printPreviewDialog.Size.Width / graphics.DpiX * 96;
                    float height = m_printPreviewDialog.Size.Height / graphics.DpiY * 96;
                    previewSize = Size.Round(new SizeF(width, height));
                }
                NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.FOOCGEFGNEMNGHLIPLLMAFHKEELGFJAJFMIC().PrintPreviewSize = previewSize;
            }
        }

        /// <summary>
        /// Called before every dialog so the margins shown and used are never inside the printer's
        /// unprintable border.
        /// </summary>
        void PrePrintFormatting()
        {
            // With OriginAtMargins false, drawing coordinates start at the printable area's corner
            // rather than at the margins.
            PrintDocument.OriginAtMargins = false;
            PageSettings pageSettings = PrintDocument.DefaultPageSettings;
            RectangleF printableArea = pageSettings.PrintableArea;
            if (pageSettings.Landscape)
            {
                // PrintableArea is given in portrait orientation, so in landscape X/Y and
                // width/height are swapped to match Bounds.
                printableArea = new RectangleF(printableArea.Top, printableArea.Left, printableArea.Height, printableArea.Width);
            }
            RectangleF pageBounds = (RectangleF) pageSettings.Bounds;
            // Each margin becomes the larger of the current value and the hard margin, rounded up.
            // For example, with printable X at 62.5 the left margin becomes max(50, 63) = 63, and
            // with Bounds.Right 850 and printable Right 820 the right margin stays max(50, 30) =
            // 50.
            m_margins.Left = Math.Max(m_margins.Left, (int) Math.Ceiling(printableArea.X));
            m_margins.Right = Math.Max(m_margins.Right, (int) Math.Ceiling(pageBounds.Right - printableArea.Right));
            m_margins.Top = Math.Max(m_margins.Top, (int) Math.Ceiling(printableArea.Y));
            m_margins.Bottom = Math.Max(m_margins.Bottom, (int) Math.Ceiling(pageBounds.Bottom - printableArea.Bottom));
            pageSettings.Margins = m_margins;
        }

        /// <summary>
        /// Receives the bound value once it is created and subscribes the forwarding handler.
        /// </summary>
        void AttachPrintAllowedChanged(COFCHJLLEFHEEGANACFPPEOAEAEOINJMCKII<bool> bv)
        {
            bv.ValueChanged += PrintAllowed_ValueChanged;
        }

        void PrintAllowed_ValueChanged(object sender, EventArgs e)
        {
            OnPrintAllowedChanged();
        }

    }
}
