/*
 * Builds an abstract WinForms panel that shows one line graph of a log above a row of pickers: a
 * combo box of Y value types, a combo box of depths, and, when details are shown, a checkbox and a
 * numeric time selector. The constructor resolves a depth converter and unit manager from the
 * container, fills the pickers, measures them with one Graphics object, and wires graph and unit
 * events. UpdateSize keeps _MinContentWidth current, and DesiredMinSize and OnLayout both use it
 * and the same 15-pixel strip under the graph. Unit changes and construction rebuild the depth
 * list through _SetDepthItems, which reports a new minimum size afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Practices.Unity;

using Fennoro.Log.Data;
using Fennoro.Components.Graphing;

using MELTALIO;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using DRARENEX;
using DOPHJCJBIKDHMOKKNKPHLIOKFBLDPAPPKAAM;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;

using StringTable = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA;
using Label = System.Windows.Forms.Label;

namespace GARRARIX
{
    public abstract class SingleCasePlotControl : NKNLBPPPKJMHDHCOKNCBPAIMCEOHAJJLCPBO
    {
        /// <summary>
        /// Filled by _SetUnits from the log's type-specific units; the constructor reads it to fill
        /// the case combo box, so _SetUnits must run first.
        /// </summary>
        private ReadOnlyCollection<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> _YValueTypes;

        private DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC _Log;

        /// <summary>
        /// Minimum width of the picker row, recomputed by UpdateSize and combined with the graph's
        /// own minimum width in DesiredMinSize.
        /// </summary>
        private int _MinContentWidth;

        private bool _Disposed;

        /// <summary>
        /// Read-only list holding only _Graph; Dispose sets it to null.
        /// </summary>
        private ReadOnlyCollection<Fennoro.Components.Graphing.Graph> _Graphs;

        private SingleLineGraph _Graph;

        private ComboBox _CaseList;
        private CheckBox _SeperateLabels;
        private Label _CaseListLabel;
        private ComboBox _DepthList;
        private Label _DepthListLabel;
        private NumericUpDown _TimeList;

        protected readonly GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN _CaseNotifier = new GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN();

        /// <summary>
        /// When true, OnLayout shows the checkbox, time selector and depth label and UpdateSize
        /// adds their widths.
        /// </summary>
        private bool _DetailsVisible;

        protected readonly EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH _UnitManager = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<EPBIDACALODAGJAJOAHBLFNJMPIGHPKCOCIH>();

        /// <summary>
        /// Depth column converter taken from the resolved column table; the constructor sets its
        /// native system to English and registers it with _UnitManager, and FormatDepth and
        /// FormatDepthItem read its current unit.
        /// </summary>
        private HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ _DepthConverter = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB>().CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Depth].GetConverter();

        protected readonly GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN _DepthNotifier = new GCOBEEMMAKNIDDDBIAFEAGAGACELFBOAIGLN();

        protected ReadOnlyCollection<KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> YValueTypes
        {
            get { return _YValueTypes; }
            private set { _YValueTypes = value; }
        }

        protected DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC Log
        {
            get { return _Log; }
            private set { _Log = value; }
        }

        protected ComboBox CaseList
        {
            // Every accessor below throws ObjectDisposedException once Dispose has set _Disposed.
            get
            {
                if (_Disposed)
                    throw new ObjectDisposedException(StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(25916));

                return _CaseList;
            }
        }

        protected CheckBox SeperateLabels
        {
            get
            {
                if (_Disposed)
                    throw new ObjectDisposedException(StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(25964));

                return _SeperateLabels;
            }

        }

        protected ComboBox DepthList
        {
            get
            {
                if (_Disposed)
                    throw new ObjectDisposedException(StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26012));

                return _DepthList;
            }
        }

        protected NumericUpDown TimeList
        {
            get
            {
                if (_Disposed)
                    throw new ObjectDisposedException(StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26060));

                return _TimeList;
            }
        }

        protected bool DetailsVisible
        {
            get
            {
                if (_Disposed)
                    throw new ObjectDisposedException(StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26108));

                return _DetailsVisible;
            }
            set
            {
                if (_Disposed)
                    throw new ObjectDisposedException(StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26156));

                // Setting the same value returns early, so no size recalculation or layout pass
                // happens.
                if (value == _DetailsVisible)
                    return;

                _DetailsVisible = value;
                // UpdateSize runs before OnMinSizeChanged so that anything reading DesiredMinSize
                // in response already sees the new _MinContentWidth.
                UpdateSize();
                OnMinSizeChanged();
                PerformLayout();
            }
        }

        /// <summary>
        /// Blocks parameterless construction; a log model is always required.
        /// </summary>
        private SingleCasePlotControl()
        {
            throw new InvalidOperationException();
        }

        protected SingleCasePlotControl(DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC Model)
        {
            if (Model == null)
                throw new ArgumentNullException(StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26204));

            // The English native system and the registration must both be in place before
            // _SetDepthItems formats any depth through this converter.
            _DepthConverter.NativeUnitSystem = UnitSystem.English;

            _UnitManager.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(_DepthConverter);

            _SetUnits(Model.LogTypeSpecific);

            Log = Model;

            this._Graph = new SingleLineGraph();

            // The list is built from the new graph so that _Graphs holds exactly that one graph.
            List<Fennoro.Components.Graphing.Graph> _graphs = new List<Fennoro.Components.Graphing.Graph>() { _Graph };

            _Graphs = _graphs.AsReadOnly();

            this._CaseList = new ComboBox();
            this._SeperateLabels = new CheckBox();
            this._CaseListLabel = new Label();
            this._DepthList = new ComboBox();
            this._DepthListLabel = new Label();
            this._TimeList = new NumericUpDown();

            // This Graphics object is shared by every measuring helper below and is disposed once
            // measuring ends.
            System.Drawing.Graphics g = CreateGraphics();

            this._Graph.UserPermissions.LGOOFCBMLHKBCAHDGJGBIAGCOBGBCODNMLPP().PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG = false;
            this._Graph.UserPermissions.KDKPEIKKFKMMFIBJIBPGFNLOHMIBBBFOIOJA().PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG = false;
            this._Graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().HCPPNFPDLLFKKLBLMBPFBEHJODNEGHHGGMPJ = false;
            this._Graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().PIPNFGLDHDGPLAJJCIKKAJMJAGOCKAPHFNMK = false;
            this._Graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().HDKKOBKBOMNIMDHHEIOAAJBLDOEBHDEDPEPF = false;
            this._Graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().LFPJLHIIIDACHGGGLNDMACONAGANCEGBPCPP = false;
            this._Graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().IIMOGKCGFOFKGEGJADCKAOHHHFIFCBDLLCIH = false;
            this._Graph.UserPermissions.JOHCEADECIHNCALPEMLFHMNMLPOOEHIIANCO = false;
            this._Graph.UserPermissions.BMAJFPENMNFLOKOMODHOFEPEGDMAEHCCEIAD = false;

            // Applies the same two flags to both permission objects returned by these calls.
            foreach (NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ j in new NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ[]{ this._Graph.UserPermissions.PGHHLABJLCKPEBIJKAMGHMIMCEKIPCBLJAIP(), this._Graph.UserPermissions.FHEDNPKOOGOGNDJPJPIBLLALOPPKFNNGNFOA() })
            {
                j.COAOOPNPJGCMPLNMCOLGDFPEDKENMAELOMAI = false;
                j.KAKDHMAPFBIEECJLMPPAJKNIHDGLMHLFMHMD = false;
            }

            _CaseList.Items.Clear();

            // Each Y value type contributes its Name, in order, so a combo index matches the same
            // index in YValueTypes.
            for (int i = 0; i < YValueTypes.Count; i++)
            {
                _CaseList.Items.Add(YValueTypes[i].Name);
            }

            EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.NHLJMNONMCBPEELALOKNNHIAHKAMNCEHELNA(_CaseList, new Point(0, 0), StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26214), this.Font, g);

            // Selecting index 0 requires YValueTypes to hold at least one entry.
            _CaseList.SelectedIndex = 0;

            EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.IEOBGJCLOJCBBJACLAGNHACNLOBABEALMNNL(_SeperateLabels, new Point(0, 0), StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26238), StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26310), this.Font, g);

            // The checkbox starts unchecked and disabled.
            _SeperateLabels.Checked = false;
            _SeperateLabels.Enabled = false;

            EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL(_CaseListLabel, new Point(0, 0), StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26338), StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26354), this.Font, g);

            // The depth combo box is filled through the notifier before index 0 is selected.
            _SetDepthItems();

            _DepthList.SelectedIndex = 0;

            EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.KDAOHFBOCOGKLMBGOHNOCIJGCGJAAEOMPBCL(_DepthListLabel, new Point(0, 0), StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26378), StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26392), this.Font, g);

            // Details controls start hidden because _DetailsVisible is still false here.
            _DepthListLabel.Visible = _DetailsVisible;
            _TimeList.Visible = _DetailsVisible;

            _TimeList.Value = 1;
            _TimeList.Minimum = 1;
            // The time selector counts from 1 up to the number of entries in the first case.
            _TimeList.Maximum = Log.Cases[0].Count;
            _TimeList.DecimalPlaces = 0;
            _TimeList.Increment = 1;
            _TimeList.Font = this.Font;
            // Width is the measured text plus 4 plus a DPI-based margin; at 96 DPI the margin is
            // 96 / 6 = 16 pixels.
            _TimeList.Width = (int)Math.Ceiling(g.MeasureString(StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26414), this.Font).Width) + 4 + (int)(g.DpiX / 6);
            _TimeList.Height = (int)Math.Ceiling(PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.HFKMHPIFJGEMCDKBKJJJEBOHMIOFJNNDCPCG(g, this.Font)) + 8;

            g.Dispose();

            // Computed only after every picker has its measured size, since UpdateSize adds their
            // widths.
            UpdateSize();

            _Graph.MinSizeChanged += new EventHandler(_Graph_MinSizeChanged);
            _Graph.VisibleChanged += new EventHandler(_Graph_VisibleChanged);
            _Graph.AutoScaled += new EventHandler(_Graph_AutoScaled);
            _UnitManager.UnitChanged += new EventHandler<ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC>(_UnitManager_UnitChanged);

            // Layout is suspended while the controls are added and then run once, so OnLayout
            // places them in a single pass.
            this.SuspendLayout();

            this.Controls.Add(_Graph);
            this.Controls.Add(_CaseList);
            this.Controls.Add(_SeperateLabels);
            this.Controls.Add(_CaseListLabel);
            this.Controls.Add(_DepthList);
            this.Controls.Add(_DepthListLabel);
            this.Controls.Add(_TimeList);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void _UnitManager_UnitChanged(object sender, ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC e)
        {
            // A unit change alters the depth text and symbol, so the whole depth list is rebuilt.
            _SetDepthItems();
        }

        private void _SetUnits(GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI units)
        {
            // GetYValueTypes gets the resolved service and a one-element array holding only these
            // units; the result is copied into a read-only list.
            YValueTypes = OLAHMGGKOENBBEHLEGDGGLHEEPEFABEBDMNI.GetYValueTypes(NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve<DCFBNEJIFNONJBPMJDMMBBHIMNJJJAOCBHLE>(), new GBLNBLGIECOIPPMBEOMGEFEBFNHBGIBNGEAI[] { units }).ToList().AsReadOnly();
        }

        private void _Graph_AutoScaled(object sender, EventArgs e)
        {
            // Lowers the minimum of both Y axes by 9 percent of their range after each auto-scale
            // and then rounds them; with Min 0 and Range 100, Min becomes -9 before Round.
            _Graph.YAxis.Min -= 0.09f * _Graph.YAxis.Range;
            _Graph.YAxis.Round();
            _Graph.AltYAxis.Min -= 0.09f * _Graph.AltYAxis.Range;
            _Graph.AltYAxis.Round();
        }

        private void _Graph_VisibleChanged(object sender, EventArgs e)
        {
            OnContentVisibleChanged();
        }

        private void _Graph_MinSizeChanged(object sender, EventArgs e)
        {
            OnMinSizeChanged();
        }

        private void UpdateSize()
        {
            // These are the same constants OnLayout uses, so the computed width matches the row it
            // lays out.
            int Horizontal_Padding = 8;
            int Top_Padding = 15;

            // Example: case list 120, its label 40, depth list 150 gives 120 + 40 + 150 + 45 + 8 =
            // 363 pixels.
            _MinContentWidth = _CaseList.Width + _CaseListLabel.Width + _DepthList.Width + 3 * Top_Padding + Horizontal_Padding;

            // With details visible, widths of 80, 40 and 60 add 80 + 40 + 60 + 30 + 8 = 218 more,
            // giving 581.
            if (_DetailsVisible)
                _MinContentWidth += _SeperateLabels.Width + _DepthListLabel.Width + _TimeList.Width + 2 * Top_Padding + Horizontal_Padding;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            // While _Graph is null, either before the constructor creates it or after Dispose
            // clears it, there is nothing to place.
            if (_Graph == null)
                return;

            int Horizontal_Padding = 8;
            int Top_Padding = 15;

            _Graph.Location = new Point(0, 0); // Left corner
            // The graph takes the full width and all height except a strip of 15 plus the case
            // list height, the same amount DesiredMinSize adds below the graph's minimum.
            _Graph.Size = new Size(this.Width, this.Height - (Top_Padding + _CaseList.Height));

            _CaseList.Location = new Point(Top_Padding, _Graph.Bottom);

            // In details mode the row is built from the right edge leftwards: time selector, depth
            // label, depth list, case label, each positioned from the left edge of the control
            // placed before it.
            if (_DetailsVisible)
            {
                _SeperateLabels.Location = new Point(_CaseList.Right + Top_Padding, _CaseList.Top);
                PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.FHLEOPIOBJMFFMGLPNEMODLPLMFCEKMEOCED(_SeperateLabels, _CaseList);

                _SeperateLabels.Visible = true;

                _TimeList.Location = new Point(this.Width - (Top_Padding + _TimeList.Width), _CaseList.Top);
                _TimeList.Visible = true;

                // The depth label is vertically centred against the case list row.
                _DepthListLabel.Location = new Point(_TimeList.Left - (Horizontal_Padding + _DepthListLabel.Width), (_CaseList.Height - _DepthListLabel.Height) / 2 + _CaseList.Top);
                _DepthListLabel.Visible = true;

                _DepthList.Location = new Point(_DepthListLabel.Left - (Top_Padding + _DepthList.Width), _CaseList.Top);

                _CaseListLabel.Location = new Point(_DepthList.Left - (Horizontal_Padding + _CaseListLabel.Width), _DepthListLabel.Top);
            }
            else
            {
                _SeperateLabels.Visible = false;
                _TimeList.Visible = false;
                _DepthListLabel.Visible = false;

                // Without details the depth list sits against the right edge and the case label
                // goes directly to its left.
                _DepthList.Location = new Point(this.Width - (Top_Padding + _DepthList.Width), _CaseList.Top);
                _CaseListLabel.Left = _DepthList.Left - (Horizontal_Padding + _CaseListLabel.Width);

                PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.FHLEOPIOBJMFFMGLPNEMODLPLMFCEKMEOCED(_CaseListLabel, _DepthList);
            }

            _CaseList.Visible = true;
            _CaseListLabel.Visible = true;
            _DepthList.Visible = true;

            base.OnLayout(e);
        }

        protected void _SetDepthItems()
        {
            // Construction and unit changes both pass through here, so the rebuild is handed to
            // _DepthNotifier instead of calling _RefreshDepthItems directly.
            _DepthNotifier.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(new Action(_RefreshDepthItems));
        }

        protected override void Dispose(bool disposing)
        {
            // A second Dispose call returns at once.
            if (_Disposed)
                return;

            if (Log != null)
            {
                // Detaches the log's single-case graph and drops the log reference.
                Log.SingleCaseGraph.DetachFromGraph();
                Log = null;
            }

            // The unit manager is resolved from the container instead of being created here, so
            // the handler is removed to stop unit changes from rebuilding depths on this disposed
            // control.
            _UnitManager.UnitChanged -= new EventHandler<ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC>(_UnitManager_UnitChanged);

            _Graph = null;
            _Graphs = null;

            // Each child control added in the constructor is disposed here.
            foreach (Control control in this.Controls)
                control.Dispose();

            // After this flag is set, every guarded property throws ObjectDisposedException.
            _Disposed = true;
            base.Dispose(disposing);
        }

        public override bool PrintAllowed
        {
            get { return true; }
        }

        public override Fennoro.Components.Graphing.Graph Graph
        {
            get
            {
                if (_Disposed)
                    throw new ObjectDisposedException(StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26422));

                return _Graph;
            }
        }

        public SingleLineGraph LineGraph
        {
            get
            {
                if (_Disposed)
                    throw new ObjectDisposedException(StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26482));

                return _Graph;
            }
        }

        /// <summary>
        /// The line graph under the name the viewer window calls (its properties dialog).
        /// </summary>
        public SingleLineGraph HFLAFPPPJLPCOCCDEFPICJAPNPOOJJFHPLKO()
        {
            return LineGraph;
        }

        public override Size DesiredMinSize
        {
            get
            {
                if (_Disposed)
                    throw new ObjectDisposedException(StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26542));

                Graphics g = CreateGraphics();
                SizeF minSize = _Graph.GetMinSize(g);
                g.Dispose();

                // Width is the larger of the graph's minimum width and the picker row width;
                // height is the graph's minimum plus the same 15 plus case-list-height strip that
                // OnLayout reserves.
                return new Size(Math.Max((int)Math.Ceiling(minSize.Width), _MinContentWidth), (int)Math.Ceiling(minSize.Height) + 15 + _CaseList.Height);
            }
        }

        public override bool ContentVisible
        {
            get
            {
                if (_Disposed)
                    throw new ObjectDisposedException(StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26602));

                return _Graph.Visible;
            }
        }

        private void _RefreshDepthItems()
        {
            // The current selection index is saved before clearing so it can be restored when the
            // new list is long enough.
            int selectedIndex = _DepthList.SelectedIndex;
            Graphics g = CreateGraphics();

            _DepthList.Items.Clear();

            // Each depth is first converted and formatted with the current culture, then wrapped
            // with its case count; the indexed Select passes each depth's position, so index i
            // pairs Log.Depths[i] with Log.Cases[i].
            List<string> items = Log.Depths.Select<float, string>(FormatDepth).Select<string, string>(FormatDepthItem).ToList();
            // Max needs at least one item; with no depths it throws InvalidOperationException.
            int maxWidth = items.Max(item => (int)Math.Ceiling(g.MeasureString(item, this.Font).Width));

            _DepthList.Items.AddRange(items.Cast<object>().ToArray());

            EHGDLMOHCNIKHCBOKFNJLBBEJGIIAFDNLGPA.NHLJMNONMCBPEELALOKNNHIAHKAMNCEHELNA(_DepthList, _DepthList.Location, maxWidth, StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26662), this.Font, g);

            g.Dispose();

            // A saved index of -1, or one past the new item count, leaves the selection unset.
            if (selectedIndex >= 0 && selectedIndex < _DepthList.Items.Count)
                _DepthList.SelectedIndex = selectedIndex;

            // The depth combo box width can change with the new text, so the minimum width is
            // recomputed and then announced.
            UpdateSize();
            OnMinSizeChanged();
        }

        private string FormatDepth(float depth)
        {
            return FNCLHFBKNMMIIOOHOADAOKAEIFLOOGGGLPDL.MDHEAMFBKOHHKBNIONMFDOILNDAJDDFJHBGF(_DepthConverter, depth, CultureInfo.CurrentCulture);
        }

        private string FormatDepthItem(string depth, int index)
        {
            // The format receives the converted depth, the converter's current unit symbol, the
            // number of entries in that case, and a suffix used only when that count is above 1,
            // otherwise an empty string.
            return string.Format(StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26684), depth, _DepthConverter.CurrentUnit.Symbol, Log.Cases[index].Count, Log.Cases[index].Count > 1 ? StringTable.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(26730) : "");
        }
    }
}
