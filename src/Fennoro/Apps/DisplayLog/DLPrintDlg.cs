/*
 * Builds and runs the "Page Setup" dialog for a display-log print document, with a tab of page
 * arrangement options and a tab that hosts the document's footer properties editor.
 * AttachToContainer must run first: it creates and names the controls and stores DialogMargins in
 * the container's Tag. InitializeValues, Validate and ApplyChanges later find those controls again
 * by name and index them by their position in the static name arrays. Which options appear depends
 * on the document's PrintType, its page count and, for the dissipation types, how many cases the
 * log holds.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Fennoro.Apps.DisplayLog;
using Fennoro.Apps.DisplayLog.Dissipation;
using Fennoro.Components.Dialogs;
using Fennoro.Components.Forms;
using Fennoro.Components.Graphing;
using Fennoro.Components.Graphing.DataSets;
using System.Runtime.CompilerServices;

namespace Fennoro.Apps.DisplayLog
{
    /// <summary>
    /// Controls are never stored in fields; every later call looks them up by name under the
    /// container it is given.
    /// </summary>
    public class DLPrintDlg : IDialogControl
    {
        /// <summary>
        /// Set only by the public constructor, which rejects null, so later members read it without
        /// checking.
        /// </summary>
        private DLPrintDocument printDoc;
        private static string TabControlName;
        private static string[] TabPageNames;
        private static string[] GeneralControlNames;

        /// <summary>
        /// These enums give positions in TabPageNames, GeneralControlNames and the allCases item
        /// list, so their order must match those arrays and the order of the Items.Add calls.
        /// </summary>
        private enum TPInd : int { General, Footer }
        private enum GeInd : int { 
            InfCheck, PerPageLabel, PerPage, AllCasesLabel1, AllCases, AllCasesLabel2
        }
        private enum AllCasesInd : int { Current, All }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DLPrintDlg()
        {
            // These names tie the controls built in AttachToContainer to the FindControl lookups
            // in the other methods.
            TabControlName = "pageSetupTabs";
            TabPageNames = new string[] { "generalTab", "footerTab" };
            GeneralControlNames = new string[] { "pageFit", "perPageLabel", "perPage", "allCasesLabel1", "allCases", "allCasesLabel2" };
        }

        /// <summary>
        /// Keeps the dialog from being made without a print document.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private DLPrintDlg() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DLPrintDlg(DLPrintDocument doc)
        {
            if (doc == null) { throw new ArgumentNullException(); }
                
            printDoc = doc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Size AttachToContainer(Control container, int margin, int spacing)
        {
            // This Graphics is used only to measure text while laying out controls and is disposed
            // once the tab control is built.
            Graphics g = container.CreateGraphics();

            // create the controls
            TabControl tabControl = new TabControl();

            CheckBox pageFit = new CheckBox();

            Label perPageLabel = new Label();
            NumericUpDown perPage = new NumericUpDown();
            Label allCasesLabel1 = new Label();
            ComboBox allCases = new ComboBox();
            Label allCasesLabel2 = new Label();

            // InitializeValues casts this Tag back to DialogMargins to reposition controls, so it
            // must be set here.
            container.Tag = new DialogMargins(margin, spacing);

            tabControl.SuspendLayout();

            // Page fit checkbox
            ControlLayout.SetupCheckBox(pageFit, new Point(margin, margin), "Fit to page",
                GeneralControlNames[0], container.Font, g);

            // default values
            ControlLayout.SetupLabel(perPageLabel, new Point(pageFit.Left, pageFit.Bottom + spacing), "Cross sections per page:",
                GeneralControlNames[1], container.Font, g);

            ControlLayout.SetupNumericUpDown(perPage, new Point(perPageLabel.Right + spacing, perPageLabel.Top),
                (int)(2f * FormUtils.GetNumericWidth(g, container.Font)), GeneralControlNames[2], container.Font, g);
            // Centres the spinner on the label's row; a 20 px label and a 24 px spinner give an
            // offset of -2.
            perPage.Top = perPageLabel.Top + (perPageLabel.Height - perPage.Height) / 2;

            ControlLayout.SetupLabel(allCasesLabel1, new Point(perPageLabel.Left, perPage.Bottom + spacing), "Print",
                GeneralControlNames[3], container.Font, g);
            // Adds a tenth of the label height as padding, so a 20 px label gets 2 px wider before
            // the next control is placed after it.
            allCasesLabel1.Width += (int)Math.Round(0.1f * allCasesLabel1.Height);

            allCases.Items.Add("Current case");
            allCases.Items.Add("All cases");

            ControlLayout.SetupComboBox(allCases, new Point(allCasesLabel1.Right + spacing, allCasesLabel1.Top),
                (int)Math.Ceiling(g.MeasureString("All cases", container.Font).Width), GeneralControlNames[4], container.Font, g);

            ControlLayout.SetupLabel(allCasesLabel2, new Point(allCases.Right + spacing, allCasesLabel1.Top), "on each page",
                GeneralControlNames[5], container.Font, g);
            allCasesLabel2.Width += (int)Math.Round(0.1f * allCasesLabel2.Height);

            //General Tab
            TabPage page = new TabPage("Page Arrangements");
            page.SuspendLayout();
            // Starting size that reaches the right edge of the last label on the "Print ... on
            // each page" row, before FitToContents adjusts it.
            page.Size = new Size(margin + allCasesLabel2.Right, perPage.Bottom + margin);
            page.Name = TabPageNames[0];
            page.Controls.Add(pageFit);
            page.Controls.Add(perPageLabel);
            page.Controls.Add(perPage);
            page.Controls.Add(allCasesLabel1);
            page.Controls.Add(allCases);
            page.Controls.Add(allCasesLabel2);

            page.Tag = new DialogMargins(margin, spacing);
            ControlLayout.FitToContents(page);
            page.ResumeLayout();

            // The tab control is sized to the larger width and the larger height of the two pages,
            // so neither page is clipped.
            Size tabSize = page.Size;
            tabControl.Controls.Add(page);
            // The variable is reused for the footer page, which the document's properties editor
            // builds.
            page = PropertiesEditorPage.Create(printDoc.Document.PropertiesEditor,
                container.Font);
            page.Name = TabPageNames[1];
            page.Text = "Footer";
            tabSize.Width = Math.Max(page.Width, tabSize.Width);
            tabSize.Height = Math.Max(page.Height, tabSize.Height);
            tabControl.Controls.Add(page);

            // tab control holding the tab pages
            tabControl.Location = new Point(margin, margin);
            tabControl.Name = TabControlName;
            tabControl.Font = container.Font;
            tabControl.Multiline = false;

            ControlLayout.SizeTabControl(tabControl, tabSize, g);
            tabControl.ResumeLayout();
            container.Controls.Add(tabControl);
            g.Dispose();

            // The size the container needs: the tab control plus a margin on the right and bottom.
            return new Size(tabControl.Right + margin, tabControl.Bottom + margin);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ShowsPerPage()
        {
            // The per-page spinner is shown only for the three graph-based print types that
            // GetMaxPerPage can measure.
            switch (printDoc.PrintType)
            {
                case PrintType.SingleLog:
                case PrintType.MultiLog:
                case PrintType.CrossSection:
                    return true;
                default:
                    return false;
            }
        }

        // calculates the maximum number of cross sections that will fit on a single page of the current log in the
        // specified orientation
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetMaxPerPage()
        {
            // Returns 5 whenever there is no document or no graph to measure.
            IStackedLineGraph g = null;
            float maxYWidth = 0;
            int n;

            // if no current log, return 5
            if (printDoc.Document == null) { return 5; }
            // find one of the graphs
            switch (printDoc.PrintType)
            {
                // For a single log, a missing data set leaves g null, so the fallback of 5 is
                // used.
                case PrintType.SingleLog:
                    if (printDoc.Document.SLDataSet != null)
                        g = printDoc.Document.SLDataSet.Graph; break;
                case PrintType.MultiLog: g = printDoc.Document.Overlay.Graph; break;
                case PrintType.CrossSection: g = printDoc.Document.CrossSection.Graph; break;
            }
            if (g == null) { return 5; }

            PageSettings s = printDoc.DefaultPageSettings;
            if (g.XAxisVertical)
            {
                // Bounds and margins are in hundredths of an inch, so 850 wide minus 100+100
                // margins gives 6.5 in, times 0.8 is 5.2, minus 2 is 3.2, rounded to 3.
                n = (int)Math.Round((s.Bounds.Width - (s.Margins.Left + s.Margins.Right)) * 0.01 * 0.8 - 2);
            }
            else
            {
                // In this branch the X axis is horizontal, so the ternaries below always pick the
                // height, and graphs stack down the printable page height.
                Graphics gr = printDoc.PrinterSettings.CreateMeasurementGraphics(s);
                gr.PageUnit = GraphicsUnit.Inch;
                foreach (IDataSet dataSet in g)
                {
                    SizeF size = dataSet.YAxis.GetMinSize(gr);
                    maxYWidth = Math.Max(maxYWidth, g.XAxisVertical ? size.Width : size.Height);

                    size = dataSet.AltYAxis.GetMinSize(gr);
                    maxYWidth = Math.Max(maxYWidth, g.XAxisVertical ? size.Width : size.Height);
                }

                float margin = g.GetMarginPU(gr), intraMargin = g.GetIntraMarginPU(gr);
                float xAxisHeight = g.XAxis.GetDepth(gr, margin), altXAxidHeight = g.AltXAxis.GetDepth(gr, margin);
                int pageDim = !g.XAxisVertical ? s.Bounds.Height - (s.Margins.Top + s.Margins.Bottom) :
                    s.Bounds.Width - (s.Margins.Left + s.Margins.Right);
                // With a 900 hundredths page height (9 in), axes of 0.5 in each, intraMargin 0.1
                // and maxYWidth 1.0, this is (9 - 1 + 0.1) / (1.1 + 0.1) = 6.75, truncated to 6.
                n = (int)((pageDim / 100f - (xAxisHeight + altXAxidHeight) + intraMargin) /
                    (1.1f * maxYWidth + intraMargin));
                gr.Dispose();
            }

            // At least one per page, even when the axes leave no room.
            return n >= 1 ? n : 1;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitPerPage(NumericUpDown n)
        {
            int max = GetMaxPerPage();
            n.DecimalPlaces = 0;
            n.Increment = 1;
            n.Minimum = 1;
            // Maximum is set before Value so the Value assignment below does not land outside the
            // spinner's range.
            n.Maximum = max;

            // A stored value below 1 is shown as 1; otherwise it is capped at max, so a stored 8
            // with a max of 6 shows 6.
            if (printDoc.GetCrossPerPage() < 1)    // pageSetup.crossPerPage == 0, infinite
                n.Value = 1;
            else
                n.Value = max > printDoc.GetCrossPerPage() ?
                    printDoc.GetCrossPerPage() : max; ;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitializeValues(System.Windows.Forms.Control a)
        {
            // Relies on AttachToContainer having built this tree in the same container; c[0] is
            // the General page and c[1] the Footer page.
            TabControl b = (TabControl)FormUtils.FindControl(TabControlName, a.Controls);
            Control[] c = FormUtils.FindControls(TabPageNames, b.Controls),
                d = FormUtils.FindControls(GeneralControlNames, c[0].Controls);
            int e = printDoc.GetPageCount();

            bool f = PrintType.HptDissipationSingleCase == printDoc.PrintType || PrintType.HptDissipationMultiCase == printDoc.PrintType ||
                PrintType.HptDissipationSwl == printDoc.PrintType;

            // get dissipation Log object
            DissipationLog pL = printDoc.GetLog() as DissipationLog;

            // set visible controls
            d[1].Visible = d[2].Visible = ShowsPerPage();

            d[0].Visible = e > 0;
            // The case selector is shown only for single-case dissipation with more than one case
            // or more than one entry in the first case, or for multi-case dissipation with more
            // than one case.
            d[3].Visible = d[4].Visible = d[5].Visible = PrintType.HptDissipationSingleCase == printDoc.PrintType && (pL.Cases.Count > 1 || pL.Cases[0].Count > 1) || PrintType.HptDissipationMultiCase == printDoc.PrintType && pL.Cases.Count > 1;
            // The whole General page is hidden when none of its three options applies.
            if (!(d[2].Visible || d[0].Visible || d[4].Visible)) { c[0].Visible = false; }
            else
            {
                c[0].Visible = true;

                // initial values
                ((CheckBox)d[0]).Checked = printDoc.GetPageFit();

                // perPage
                if (d[2].Visible)
                    InitPerPage((NumericUpDown)d[2]);

                // pageFit
                if (d[0].Visible)
                {
                    // Text depends on whether this is a dissipation print and whether more than
                    // one page is printed; a non-dissipation print with 3 pages gets "page(s) per
                    // log from the first".
                    d[0].Text = f ? e > 1 ? "page(s) using nozzle pressure ratio" : "page using nozzle pressure ratio" : e > 1 ? "page(s) per log from the first" : "Page per log from the first";

                    // perPage and allCases
                    d[2].Top = d[0].Bottom + ((DialogMargins)a.Tag).Spacing;
                    // The spinner and the case selector share one row under the checkbox; the
                    // spinner's print types and the selector's dissipation types do not overlap,
                    // so at most one of them is shown.
                    d[2].Top = d[4].Top = d[0].Bottom + ((DialogMargins)a.Tag).Spacing;
                }
                else
                    d[2].Top = d[4].Top = ((DialogMargins)a.Tag).Margin;

                // correct them
                FormUtils.AlignWith(d[1], d[2]);		// Label and perPage
                // Lines up each label with the control it describes.
                FormUtils.AlignWith(d[3], d[4]);		// allCases and label

                // Keeps the trailing "on each page" label on the same row as "Print".
                d[5].Top = d[3].Top;

                // initial index of allCases
                if (d[4].Visible) ((ComboBox)d[4]).SelectedIndex = pL.PrintAllCases ? (int)AllCasesInd.All : (int)AllCasesInd.Current;
            }

            // footerEditor
            printDoc.Document.PropertiesEditor.InitializeValues(c[1]);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Validate(System.Windows.Forms.Control a)
        {
            // Only the footer editor is checked; the General tab's values are not examined here.
            TabControl b = (TabControl)FormUtils.FindControl(TabControlName, a.Controls);
            Control[] c = FormUtils.FindControls(TabPageNames, b.Controls),
                d = FormUtils.FindControls(GeneralControlNames, c[0].Controls);

            if (!printDoc.Document.PropertiesEditor.Validate(c[1])) { return false; }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ApplyChanges(System.Windows.Forms.Control a)
        {
            TabControl b = (TabControl)FormUtils.FindControl(TabControlName, a.Controls);
            Control[] c = FormUtils.FindControls(TabPageNames, b.Controls),
                d = FormUtils.FindControls(GeneralControlNames, c[0].Controls);

            // validate
            if (!Validate(a)) { return false; }

            // set values
            if (d[0].Visible) printDoc.SetPageFit(((CheckBox)d[0]).Checked);
            // Only visible options are written back, so hidden settings keep their previous
            // values.
            if (d[2].Visible) printDoc.SetCrossPerPage((int)((NumericUpDown)d[2]).Value);
            // The selector is visible only for dissipation print types, so GetLog is cast to
            // DissipationLog only in those cases.
            if (d[4].Visible) ((DissipationLog)printDoc.GetLog()).PrintAllCases =
                ((ComboBox)d[4]).SelectedIndex == (int)AllCasesInd.All;
            printDoc.Document.PropertiesEditor.ApplyChanges(c[1]);

            return true;
        }


        /// <summary>
        /// Caption shown for this dialog.
        /// </summary>
        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Page Setup"; }
        }
    }
}
