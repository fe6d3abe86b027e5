/*
 * A Windows Forms content control that shows the SWL data of its parent container's document. It
 * holds a single-line graph, a combo box for choosing the graph type and a Reset Scale button.
 * When the parent or the parent's document changes, SetSwlDoc detaches the previous SWL document,
 * syncs the combo box to the new document's GraphType and attaches the graph to it. Picking a
 * combo box entry writes the matching key back to the document, and these two directions go
 * through two different methods of _updateGuard. Tooltips and context-menu actions map a clicked
 * graph line back to a log and an SWL point through FindPoint. OnLayout arranges the three
 * controls and hides all of them while no document is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;

using Fennoro.Apps.DisplayLog;
using Fennoro.Apps.DisplayLog.Log;
using Fennoro.Log.Data;
using Fennoro.Components.Graphing;
using Microsoft.Practices.Unity;

namespace GARRARIX
{
    public class EFHLBIBEGCOOEEHCHNNDMBCIEDCEEMINECAL : NKNLBPPPKJMHDHCOKNCBPAIMCEOHAJJLCPBO
    {
        /// <summary>
        /// Set once by Dispose. After that, OnParentChanged returns at once, so a disposed control
        /// neither subscribes to a new parent nor attaches a document.
        /// </summary>
        bool _disposed;
        SingleLineGraph _graph;
        ComboBox _graphTypeComboBox;
        Button _resetScaleButton;
        /// <summary>
        /// Parent, cast to OHDMNJPGCILKOEHMMHMOPNFFGBLBHCMNCFBN. It is kept so the document-changed
        /// handler can be removed from the same object when the parent changes.
        /// </summary>
        OHDMNJPGCILKOEHMMHMOPNFFGBLBHCMNCFBN _parentContainer;
        /// <summary>
        /// Document the graph is attached to. Null means nothing is shown, and OnLayout hides all
        /// controls. FindPoint and IsNotCurrentGraphType dereference it without a check.
        /// </summary>
        IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NFMMKEEABNMBDGEKINJNJLJFIDNEIPIKNCIP _swlDoc;
        ReadOnlyCollection<Fennoro.Components.Graphing.Graph> _graphs;
        /// <summary>
        /// Comes from the settings, and its order defines the combo box indices. Item i shows the
        /// Name of the i-th value, and the code maps between index and key by position in Keys, so
        /// Keys and Values must enumerate in matching order.
        /// </summary>
        readonly IDictionary<SwlGraphType, IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NGNCCFCNCDKGOGHJGPFMJIPICJJNLHFAACEC> _graphTypes;
        DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH _unitsHandler;
        BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN _updateGuard;

        /// <summary>
        /// Resolved lazily from the container on the first read. The setter throws once a value is
        /// held, so injection must happen before any read, because a read fills the field and a
        /// later set would fail.
        /// </summary>
        [Unity.Dependency]
        public DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH UnitsHandler
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._unitsHandler == null)
                {
                    this._unitsHandler = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<DRARENEX.EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>();
                }

                return this._unitsHandler;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this._unitsHandler != null)
                {
                    throw new InvalidOperationException("UnitsHandler is already set.");
                }

                this._unitsHandler = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the print job was allowed to proceed.
        /// </summary>
        public override bool PrintAllowed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Builds the child controls hidden, sizes the combo box to its widest entry and wires the
        /// graph's events. It loads a document only if a parent is already present; otherwise
        /// OnParentChanged does that later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EFHLBIBEGCOOEEHCHNNDMBCIEDCEEMINECAL(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.PGNMGFGNGADHIBJAHNBJDOJJMMLAOOLCOHCL settings)
        {
            this._updateGuard = new BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN();
            // The null check comes before any control is created, so nothing is left half-built
            // when settings are missing.
            if (settings == null)
            {
                throw new ArgumentNullException();
            }

            this._graphTypes = settings.GraphTypes;

            // This Graphics is used only to measure text for the combo box and button helpers, and
            // it is disposed once both controls are sized.
            Graphics dc = this.CreateGraphics();
            List<Fennoro.Components.Graphing.Graph> graphs = new List<Fennoro.Components.Graphing.Graph>();
            int maxWidth = 0;

            // Initialize controls
            this._graph = new SingleLineGraph();
            this._graphTypeComboBox = new ComboBox();
            this._resetScaleButton = new Button();

            graphs.Add(this._graph);
            this._graphs = graphs.AsReadOnly();
            this.Tag = "Heat Rejection Graph";

            // The graph stays hidden until OnLayout finds a document and shows it.
            this._graph.Visible = false;
            this._graph.VisibleChanged += new EventHandler(this.OnGraphVisibleChanged);
            this._graph.MinSizeChanged += new EventHandler(this.OnGraphMinSizeChanged);
            this._graph.AutoScaled += new EventHandler(this.OnGraphAutoScaled);

            // Clears a fixed set of the graph's user-permission flags before the graph is ever
            // shown.
            this._graph.UserPermissions.JOHCEADECIHNCALPEMLFHMNMLPOOEHIIANCO = false;
            this._graph.UserPermissions.BMAJFPENMNFLOKOMODHOFEPEGDMAEHCCEIAD = false;
            this._graph.UserPermissions.LGOOFCBMLHKBCAHDGJGBIAGCOBGBCODNMLPP().PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG = false;
            this._graph.UserPermissions.KDKPEIKKFKMMFIBJIBPGFNLOHMIBBBFOIOJA().PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG = false;
            this._graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().HCPPNFPDLLFKKLBLMBPFBEHJODNEGHHGGMPJ = false;
            this._graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().PIPNFGLDHDGPLAJJCIKKAJMJAGOCKAPHFNMK = false;
            this._graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().IINCGIAJAGOADEOMIAHKBKFAFFCOHNOFHJJG = false;
            this._graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().MLHDFJPDDDBLAMANOMAPKAGHNDDBBBCPCFOI = false;
            this._graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().IOPJGDHEBFLEJDJNEBEIILFDIOEOJCGKFDAM = false;
            this._graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().NFHDFJNPDEALOAHBKBHBNDBNMHDEBCAEPBMI = false;
            this._graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().HDKKOBKBOMNIMDHHEIOAAJBLDOEBHDEDPEPF = false;
            this._graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().LFPJLHIIIDACHGGGLNDMACONAGANCEGBPCPP = false;
            this._graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().IIMOGKCGFOFKGEGJADCKAOHHHFIFCBDLLCIH = false;
            this._graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK = false;

            // Registers GetToolTipText as the graph's callback for this delegate type. The graph
            // passes itself and the context under the pointer.
            this._graph.EDPKJBBMGHJJICDBFHKBGDEKJHENDHDAGOOC = new Fennoro.Components.Graphing.Graph.HPHINMCJHFGOENCMJFBLJEBHDKDFKJBIOBPI(this.GetToolTipText);

            // Clears the same two flags on both series objects taken from the graph's user
            // permissions.
            foreach (MELTALIO.NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ series in new MELTALIO.NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ[] { this._graph.UserPermissions.PGHHLABJLCKPEBIJKAMGHMIMCEKIPCBLJAIP(), this._graph.UserPermissions.FHEDNPKOOGOGNDJPJPIBLLALOPPKFNNGNFOA() })
            {
                series.COAOOPNPJGCMPLNMCOLGDFPEDKENMAELOMAI = false;
                series.KAKDHMAPFBIEECJLMPPAJKNIHDGLMHLFMHMD = false;
            }

            this._graph.ALOBDDKKMFEKPDJCNBPNHPNCJNGKHPHFHNDC += new EventHandler(this.OnGraphContextMenuOpening);

            // Adds each graph type's Name in dictionary order and tracks the widest measured name,
            // rounded up. For example, names measuring 80.2 and 95.6 pixels leave maxWidth at 96.
            foreach (IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NGNCCFCNCDKGOGHJGPFMJIPICJJNLHFAACEC graphType in this._graphTypes.Values)
            {
                this._graphTypeComboBox.Items.Add(graphType.Name);
                maxWidth = Math.Max((int)Math.Ceiling(dc.MeasureString(graphType.Name, this.Font).Width), maxWidth);
            }

            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.NHLJMNONMCBPEELALOKNNHIAHKAMNCEHELNA(this._graphTypeComboBox, new Point(0, 0), maxWidth, "Major Data", this.Font, dc);

            // The initial selection is set before SelectedIndexChanged is subscribed, so it writes
            // nothing to any document. Setting index 0 also requires at least one graph type in
            // the settings, or ComboBox throws.
            this._graphTypeComboBox.SelectedIndex = 0;
            this._graphTypeComboBox.Visible = false;
            this._graphTypeComboBox.SelectedIndexChanged += new EventHandler(this.OnGraphTypeSelectedIndexChanged);

            DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM.EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.LPILMJKBBEKFHKKMEAKCHGJHDNKGBJLOLFFN(this._resetScaleButton, new Point(0, 0), "Reset Scale", "Resets the graph scaling to default values based on the current data set.", this.Font, dc);
            this._resetScaleButton.Visible = false;
            this._resetScaleButton.Click += new EventHandler(this.OnResetScaleButtonClick);

            dc.Dispose();

            // If a parent already exists, it must be of the container type. The control then
            // subscribes to its document changes and loads its SWL document, the same steps
            // OnParentChanged performs.
            if (this.Parent != null)
            {
                this._parentContainer = this.Parent as OHDMNJPGCILKOEHMMHMOPNFFGBLBHCMNCFBN;
                if (this._parentContainer == null)
                {
                    throw new InvalidOperationException();
                }

                this._parentContainer.NMOGLGMEIAOMCNMOHHCOKBJLBLABGCHPBGKJ += new EventHandler(this.OnParentDocChanged);

                if (this._parentContainer != null)
                {
                    this.SetSwlDoc(this._parentContainer.Doc == null ? null : this._parentContainer.Doc.HptSwlDoc);
                }
            }

            // Adding the controls inside Suspend/ResumeLayout defers layout to the single
            // PerformLayout call.
            this.SuspendLayout();
            this.Controls.Add(this._graph);
            this.Controls.Add(this._graphTypeComboBox);
            this.Controls.Add(this._resetScaleButton);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnResetScaleButtonClick(object sender, EventArgs e)
        {
            // The scaling dialog is shown modally; confirming it rescales the graph to its data.
            DFNJLGNLCPGFDHLENGNGMIAIKCEMPPEBLOGM dialog = new DFNJLGNLCPGFDHLENGNGMIAIKCEMPPEBLOGM();
            if (dialog.ShowDialog() == DialogResult.OK) this._graph.AutoScale();
        }

        /// <summary>
        /// Returns null, so no tooltip is shown, unless the pointer is over a graph line that
        /// FindPoint maps to an SWL point. The text combines the line name, the converted depth,
        /// the one-based point number and the point's Y value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetToolTipText(Fennoro.Components.Graphing.Graph graph, Fennoro.Components.Graphing.GraphContext pointInfo)
        {
            MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA line = pointInfo.FMAPCEEAEMFINHENBOEMDIGHPNJJILHMENLO() as MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA;

            // The Depth quantity and the unit chosen for it are resolved from the container on
            // every call, so a changed unit setting shows up in the next tooltip.
            DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD quantity = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB>().CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Depth];
            DRARENEX.EFMNBNGDODGOEADJJLEABIEKOHJJIBJBHGKC unit = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<DRARENEX.HBJBDBOGFMLIIPFEBPLEHBKMOFBKGMGJHCDI>().GetUnit(quantity);

            if (pointInfo.Type != GraphContextType.GraphLine)
            {
                return null;
            }

            IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC log;
            IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI swlPoint;
            // The returned index counts only qualifying points within the point's own case. It is
            // not the point's position in the graph line.
            int pointIndex = this.FindPoint(graph.GraphLines.IndexOf(line), out log, out swlPoint);

            if (swlPoint == null)
            {
                return null;
            }

            // Depth is held in the quantity's English unit and is converted only when the unit
            // chosen for the depth column (the X axis of the SWL plot) differs.
            float depth = swlPoint.Depth;
            if (unit != quantity.EnglishUnit)
            {
                depth *= (float)quantity.EnglishUnit.PCFCDNCLKIDDMIBMMHMOOMAFBFJANJBMBDBD(unit);
            }

            // Point numbers shown to the user are one-based. The value is the point's Y on the SWL
            // plot: the current graph type's value in its unit, with two decimals.
            return String.Format("Data Set: {0}\nDepth: {1} {2}\nData Point #: {3}\n{5}: {4:N2} {6}", new Object[] { line.Name, depth, unit.Symbol, pointIndex + 1, pointInfo.DLCNGLEGNBJHHELOFMEEKLJNCJFIMAFDAHLN().Y, this._swlDoc.GraphTypeInfo.Name, this.UnitsHandler.GetUnit(this._swlDoc.GraphTypeInfo).Symbol });
        }

        /// <summary>
        /// With zero or one graph line, the auto-scaled axes are left as they are. Otherwise X is
        /// padded by 10% of its range on each side and Y gets 9% more room below, while Y's max is
        /// kept. For example, X 0..1000 becomes -100..1100 and Y 0..50 gets a min of -4.5, each
        /// before Round.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGraphAutoScaled(object sender, EventArgs e)
        {
            if (this._graph.GraphLines.Count <= 1)
            {
                return;
            }

            float delXMargin = this._graph.XAxis.Range * 0.1f;
            float delYMargin = this._graph.YAxis.Range * 0.09f;

            this._graph.XAxis.Min -= delXMargin;
            this._graph.XAxis.Max += delXMargin;
            this._graph.XAxis.Round();

            this._graph.YAxis.Min -= delYMargin;
            this._graph.YAxis.Round();
        }

        /// <summary>
        /// Searches the graph lines for the specified point and returns its line and SWL point data and its index in the line. -1 is returned, and the output values are null, if the specified index is out of range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int FindPoint(int lineIndex, out IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC foundLog, out IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI foundPoint)
        {
            int count = 0;

            foreach (IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC log in this._swlDoc.Logs)
            {
                foreach (ReadOnlyCollection<IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI> sses in log.Cases)
                {
                    // Restarts at 0 for each case and, like count, advances only on qualifying
                    // points. If case A yields p0 and p1 and case B yields q0, then lineIndex 2
                    // returns q0 with index 0.
                    int pointIndex = 0;

                    foreach (IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI swlPoint in sses)
                    {
                        if (swlPoint.SwlPointIndex >= 0 && (this._swlDoc.GraphType == SwlGraphType.MeasuredPressure || !Single.IsNaN(log.ParentLogGraph.AtmosphericPsi)))
                        {
                            if (lineIndex == count)
                            {
                                foundLog = log;
                                foundPoint = swlPoint;
                                return pointIndex;
                            }

                            ++count;
                            ++pointIndex;
                        }
                    }
                }
            }

            // Reached when lineIndex is negative or not below the number of qualifying points.
            foundLog = null;
            foundPoint = null;
            return -1;
        }

        /// <summary>
        /// The menu is cleared on every opening. Right-clicking anything but a graph line therefore
        /// gives an empty menu, and a graph line gets a link item named after the line plus an
        /// export item.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGraphContextMenuOpening(object sender, EventArgs e)
        {
            Fennoro.Components.Graphing.GraphContext pointInfo = this._graph.DJPBINBPDDDACIJMDEOIDLPCCAHADFFJMELM;
            ToolStripItemCollection items = this._graph.MGCOCGLEMPIBGPJEPPEECLIOODKEINFMKAEO();

            items.Clear();

            if (pointInfo.Type == GraphContextType.GraphLine)
            {
                ToolStripMenuItem toolItem = new ToolStripMenuItem(String.Format("Link to {0}...", (( MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA )pointInfo.FMAPCEEAEMFINHENBOEMDIGHPNJJILHMENLO()).Name), null, this.OnLinkToLogClick);
                items.Add(toolItem);
                toolItem = new ToolStripMenuItem("Export Subdata...", null, this.OnExportSubdataClick);
                items.Add(toolItem);
            }
        }

        /// <summary>
        /// Reads the graph's current context again instead of keeping state from the menu opening,
        /// and does nothing unless FindPoint finds a log.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnLinkToLogClick(object sender, EventArgs e)
        {
            Fennoro.Components.Graphing.GraphContext pointInfo = this._graph.DJPBINBPDDDACIJMDEOIDLPCCAHADFFJMELM;
            if (pointInfo.Type != GraphContextType.GraphLine)
            {
                return;
            }

            IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC log;
            IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI swlPoint;
            this.FindPoint(this._graph.GraphLines.IndexOf((MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA)pointInfo.FMAPCEEAEMFINHENBOEMDIGHPNJJILHMENLO()), out log, out swlPoint);

            if (log == null)
            {
                return;
            }

            // Casts Parent directly. This relies on OnParentChanged having rejected any parent of
            // another type.
            log.ShowForm(((OHDMNJPGCILKOEHMMHMOPNFFGBLBHCMNCFBN)this.Parent).Doc);
        }

        /// <summary>
        /// Uses the same line-to-point lookup as the link action and does nothing if no SWL point
        /// is found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnExportSubdataClick(object sender, EventArgs e)
        {
            Fennoro.Components.Graphing.GraphContext pointInfo = this._graph.DJPBINBPDDDACIJMDEOIDLPCCAHADFFJMELM;
            if (pointInfo.Type != GraphContextType.GraphLine)
            {
                return;
            }

            IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC log;
            IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI swlPoint;
            this.FindPoint(this._graph.GraphLines.IndexOf((MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA)pointInfo.FMAPCEEAEMFINHENBOEMDIGHPNJJILHMENLO()), out log, out swlPoint);

            if (swlPoint == null)
            {
                return;
            }

            swlPoint.JMFOCOBGLGHMCKHLLEDBMEEHFIGKNAOKPKOD();
        }

        /// <summary>
        /// Forwards the graph's minimum-size change to the inherited notification, so the host can
        /// query DesiredMinSize again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGraphMinSizeChanged(object sender, System.EventArgs e)
        {
            this.OnMinSizeChanged();
        }

        /// <summary>
        /// Forwards graph visibility changes, which ContentVisible mirrors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGraphVisibleChanged(object sender, System.EventArgs e)
        {
            this.OnContentVisibleChanged();
        }

        /// <summary>
        /// A user's choice is routed through _updateGuard to ApplySelectedGraphType, while
        /// SetSwlDoc routes the opposite sync through a different guard method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnGraphTypeSelectedIndexChanged(object sender, System.EventArgs e)
        {
            this._updateGuard.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(new Action(this.ApplySelectedGraphType));
        }

        /// <summary>
        /// Ignored after disposal, so no handlers or documents are reattached, and base is then not
        /// called. Any non-null parent must be of the container type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnParentChanged(EventArgs e)
        {
            if (this._disposed)
            {
                return;
            }
            else if (this.Parent != null && !(this.Parent is OHDMNJPGCILKOEHMMHMOPNFFGBLBHCMNCFBN))
            {
                throw new InvalidOperationException();
            }

            // The old container is unsubscribed first, so its document changes no longer reach
            // this control.
            if (this._parentContainer != null)
            {
                this._parentContainer.NMOGLGMEIAOMCNMOHHCOKBJLBLABGCHPBGKJ -= new EventHandler(this.OnParentDocChanged);
            }

            this._parentContainer = (OHDMNJPGCILKOEHMMHMOPNFFGBLBHCMNCFBN)this.Parent;

            if (this._parentContainer != null)
            {
                this._parentContainer.NMOGLGMEIAOMCNMOHHCOKBJLBLABGCHPBGKJ += new EventHandler(this.OnParentDocChanged);
            }

            // A parent without a document, or no parent at all, detaches the current document
            // through SetSwlDoc(null).
            if (this._parentContainer != null && this._parentContainer.Doc != null)
            {
                this.SetSwlDoc(this._parentContainer.Doc.HptSwlDoc);
            }
            else
            {
                this.SetSwlDoc(null);
            }

            base.OnParentChanged(e);
        }

        /// <summary>
        /// Only subscribed while _parentContainer is set, so it is non-null here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnParentDocChanged(object sender, EventArgs e)
        {
            this.SetSwlDoc(this._parentContainer.Doc == null ? null : this._parentContainer.Doc.HptSwlDoc);
        }

        /// <summary>
        /// The previous document is always detached before it is replaced. Passing the same
        /// document again detaches it and attaches it afresh, and passing null just detaches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSwlDoc(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.NFMMKEEABNMBDGEKINJNJLJFIDNEIPIKNCIP swlDoc)
        {
            if (this._swlDoc != null)
            {
                this._swlDoc.DetachFromGraph();
            }

            this._swlDoc = swlDoc;

            if (this._swlDoc != null)
            {
                // The combo box is synced to the new document's graph type before the graph is
                // attached.
                this._updateGuard.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(new Action(this.UpdateGraphTypeSelection));
                this._swlDoc.AttachToGraph(this._graph);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnLayout(System.Windows.Forms.LayoutEventArgs e)
        {
            // Returns without calling base while the child controls don't exist yet, as during
            // construction.
            if (this._graph == null || this._graphTypeComboBox == null)
            {
                return;
            }
            else if (this._swlDoc == null)
            {
                this._graph.Visible = false;
                this._graphTypeComboBox.Visible = false;
                this._resetScaleButton.Visible = false;
            }
            else
            {
                const int GROUP_MARGIN = 15;
                const int SIDE_MARGIN = 15;

                // The combo box sits GROUP_MARGIN from the left, with its top above the bottom
                // edge by the button height plus the margin. For example, a height of 400 and a
                // button height of 23 put its top at 362, and the graph fills the full width from
                // 0 down to 362.
                this._graphTypeComboBox.Location = new Point( GROUP_MARGIN, this.Height - (GROUP_MARGIN + this._resetScaleButton.Height) );

                this._graph.Location = new Point( 0, 0 );
                this._graph.Size = new Size( this.Width, this._graphTypeComboBox.Top );
                this._graph.Visible = true;

                this._graphTypeComboBox.Visible = true;

                // The button is placed 15 pixels right of the combo box at the same top, and then
                // both are passed to the helper.
                this._resetScaleButton.Location = new Point( this._graphTypeComboBox.Right + SIDE_MARGIN, this._graphTypeComboBox.Top );
                BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.FHLEOPIOBJMFFMGLPNEMODLPLMFCEKMEOCED(this._graphTypeComboBox, this._resetScaleButton);
                this._resetScaleButton.Visible = true;
            }

            base.OnLayout(e);
        }

        /// <summary>
        /// The index is the number of keys that come before the document's GraphType. With keys A,
        /// B, C and type B, the index is 1. A type missing from the keys yields Keys.Count, which
        /// is out of range for the combo box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateGraphTypeSelection()
        {
            this._graphTypeComboBox.SelectedIndex = this._graphTypes.Keys.TakeWhile( this.IsNotCurrentGraphType ).Count();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsNotCurrentGraphType(SwlGraphType graphType)
        {
            return graphType != this._swlDoc.GraphType;
        }

        /// <summary>
        /// Detaches the document only once. The flag also makes OnParentChanged ignore parent
        /// changes during and after disposal, and base.Dispose runs on every call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose( bool disposing )
        {
            if (!this._disposed)
            {
                if (this._swlDoc != null)
                {
                    this._swlDoc.DetachFromGraph();
                    this._swlDoc = null;
                }

                this._disposed = true;
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Maps the combo index back to a key by position in Keys. It needs a selected item, and it
        /// does nothing while no document is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplySelectedGraphType()
        {
            if (this._swlDoc == null)
            {
                return;
            }

            this._swlDoc.GraphType = this._graphTypes.Keys.ElementAt( this._graphTypeComboBox.SelectedIndex );
        }

        /// <summary>
        /// Returns the same control as the Graph property, typed as SingleLineGraph.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SingleLineGraph HFLAFPPPJLPCOCCDEFPICJAPNPOOJJFHPLKO()
        {
            return this._graph;
        }

        /// <summary>
        /// Gets the graph control that is added by this content control.
        /// </summary>
        public override Fennoro.Components.Graphing.Graph Graph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._graph;
            }
        }

        /// <summary>
        /// Width is the larger of the graph's minimum width, rounded up, and 2*15 + combo width +
        /// button width + 8. Height is the graph's minimum height plus the button height plus 15.
        /// For example, a 300x200 graph, a 120-pixel combo box, a 90-pixel button and a button
        /// height of 23 give 300x238.
        /// </summary>
        public override System.Drawing.Size DesiredMinSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Graphics g = this.CreateGraphics();
                SizeF graphSize = this._graph.GetMinSize( g );

                const int BORDER_MARGIN = 15;
                const int HORZ_ITEM_MARGIN = 8;

                g.Dispose();

                return new Size( Math.Max( (int)Math.Ceiling( graphSize.Width ), BORDER_MARGIN * 2 + this._graphTypeComboBox.Width + this._resetScaleButton.Width + HORZ_ITEM_MARGIN ),
                                 (int)Math.Ceiling( graphSize.Height ) + this._resetScaleButton.Height + BORDER_MARGIN );
            }
        }

        /// <summary>
        /// Follows the graph's visibility, which OnLayout ties to whether a document is set.
        /// </summary>
        public override bool ContentVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._graph.Visible;
            }
        }

        public override PrintType PrintType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PrintType.HptDissipationSwl;
            }
        }

    }
}
