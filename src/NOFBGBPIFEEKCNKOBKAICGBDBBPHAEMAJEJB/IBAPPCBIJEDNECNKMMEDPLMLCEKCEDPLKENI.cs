/*
 * Draws seismic shear-wave test traces stacked one per depth band on a graph and lets the user
 * pick arrival times on them, storing the picks in the log's arrival series collection. The Log
 * setter subscribes to that collection and calls UpdateWaveLines and UpdateArrivalLines, which
 * rebuild the trace lines and the arrival marker lines. Channel, filter, cutoff and unit changes
 * lead back into the same two methods. A drag on the graph builds a selection box whose corners go
 * to PickMax, PickMin or PickIntersect, chosen by the active series type, and these write a time
 * through SetSeriesTime. The nested ShearWavePointsUI panels match the series one-to-one by
 * position, and _activeSeries chooses which series receives picks.
 */
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using Fennoro.Log.Data.Seismic;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    /// <summary>
    /// Hosts a single-line graph with a depth axis on the primary Y side and a per-test count label
    /// axis on the secondary side. Test i is drawn in the band from -i + 0.1 to -i + 0.9, so one Y
    /// unit equals one test.
    /// </summary>
    public class IBAPPCBIJEDNECNKMMEDPLMLCEKCEDPLKENI : GARRARIX.NKNLBPPPKJMHDHCOKNCBPAIMCEOHAJJLCPBO
    {
        /// <summary>
        /// Series colours are indexed by series position modulo this list's length, both for
        /// arrival lines and for the marker painted on each ShearWavePointsUI, so the two stay
        /// matched. With three colours, series 4 uses index 1 (Green).
        /// </summary>
        public static IReadOnlyList<Color> SeriesColors = new[]
            { Color.Blue, Color.Green, Color.Brown };

        /// <summary>
        /// Primary Y axis whose labels are one formatted depth per test, set at the end of
        /// UpdateWaveLines.
        /// </summary>
        private readonly ShearWaveAxis _depthAxis;
        /// <summary>
        /// Secondary Y axis carrying the per-test count labels; its range is copied from the depth
        /// axis on every change so its labels line up with the same bands.
        /// </summary>
        private readonly ShearWaveAxis _countAxis;

        /// <summary>
        /// Backing field for the Log property; set only through that property so collection event
        /// subscriptions stay paired.
        /// </summary>
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP _log;

        /// <summary>
        /// Channel index into each test's channel data; shared by the trace drawing, the arrival
        /// marker placement and the sample search in GetSamplesInRange.
        /// </summary>
        private int _channel;
        /// <summary>
        /// Position of the series that receives picks and context-menu time edits; starts at 0 and
        /// is clamped to the last series on mouse up.
        /// </summary>
        private int _activeSeries;

        private readonly DRARENEX.OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE _units;
        private readonly DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ _depthConverter;

        /// <summary>
        /// True from a qualifying mouse down until the following mouse up; while true, mouse moves
        /// drag the second corner of _selectionBox.
        /// </summary>
        private bool _selecting;

        /// <summary>
        /// Selection rectangle annotation that exists only during a drag; it is removed from the
        /// graph and disposed on mouse up.
        /// </summary>
        private MELTALIO.CGCDLOGKLFDNKCMGEKNLANJGLIPLLFIHNKDI _selectionBox;
        private ComboBox _channelBox;
        private ComboBox _strikeFilterBox;
        private ComboBox _modeBox;
        private CheckBox _filterCheck;
        private ComboBox _cutoffBox;
        private FlowLayoutPanel _seriesPanel;
        private Button _addSeriesButton;

        /// <summary>
        /// The graph also backs the overridden Graph property, which most methods use instead of
        /// this field.
        /// </summary>
        private Fennoro.Components.Graphing.Graph _graph;
        /// <summary>
        /// Window this control sits in; set from OnParentChanged, and its log is the source of the
        /// tests used by the pick methods.
        /// </summary>
        private LGDIHFFAGHPCNBGLDAEOBGADPIDGPBIOOJBC _hostWindow;
        /// <summary>
        /// One UI per arrival series, kept in the same order as the collection so list position
        /// equals series index.
        /// </summary>
        private List<ShearWavePointsUI> _seriesUIs;

        /// <summary>
        /// Trace lines taken from the graph's line collection; the left strike of test i sits at
        /// position i*2 and the right strike at i*2 + 1.
        /// </summary>
        private IList<MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA> _waveLines;
        /// <summary>
        /// One line per arrival series, in collection order; each line draws that series' picked
        /// times as markers on the traces.
        /// </summary>
        private IList<MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA> _arrivalLines;

        public IBAPPCBIJEDNECNKMMEDPLMLCEKCEDPLKENI(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP Log,
            DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB settings,
            DRARENEX.OKKJAENIJKLFJJJALJPOIAFIAIGBMIBENNLE units)
        {
            _units = units;
            // The depth converter is taken from the settings' depth column and given English as
            // its native system, so test depths are treated as English values and converted for
            // display.
            _depthConverter = settings.CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Depth]
                .GetConverter();
            _depthConverter.NativeUnitSystem = UnitSystem.English;
            // The converter is handed to the unit object here and passed back to it in Dispose;
            // UnitChanged redraws the lines so depth labels follow the current unit.
            _units.DBMKDPNDBKICDNFLKJGKICILJDJDALBNCLFP(_depthConverter);
            _units.UnitChanged += Units_UnitChanged;

            // Layout is suspended while the child controls are created and added, then resumed
            // once Log has been assigned.
            SuspendLayout();

            var x = new SingleLineGraph();

            _depthAxis = new ShearWaveAxis(x, AxisType.YAxis, AxisSide.Primary);
            _countAxis = new ShearWaveAxis(x, AxisType.YAxis, AxisSide.Secondary);

            // Any range change on the depth axis, from autoscale or zoom, is mirrored onto the
            // count axis.
            _depthAxis.RangeChanged += DepthAxis_RangeChanged;

            // Builds one label per test from how many left and right strikes it holds; each part
            // appears only when its count exceeds one, and the joining text appears only when both
            // do, so a test with single strikes gets an empty label.
            _countAxis.Labels = Log.Tests.Select(
                    w =>
                        (w.Lefts.Count() > 1 ? string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106472), w.Lefts.Count()) : "")
                        + (w.Lefts.Count() > 1 && w.Rights.Count() > 1
                            ? EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106494)
                            : "")
                        + (w.Rights.Count() > 1 ? string.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106502), w.Rights.Count()) : ""))
                .ToArray();

            // Both custom axes must be set on the graph before the graph is stored and used by the
            // rest of the setup.
            x.SetCustomAxis(_depthAxis);
            x.SetCustomAxis(_countAxis);

            _graph = x;

            _waveLines = new List<MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA>();
            _arrivalLines = new List<MELTALIO.CJLCLJEEKHAPFJHKCKKCPCJEPIFDJHGOIJFA>();
            _seriesUIs = new List<ShearWavePointsUI>();

            _channelBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            // Channel names come from the first test only; with no tests the box stays empty, and
            // null names are added as empty strings so the index positions still line up with the
            // channel numbers.
            foreach (var z in Log.Tests.First?.ChannelNames ?? new string[] {}) _channelBox.Items.Add(z ?? "");
            _channelBox.SelectedIndexChanged += ChannelBox_SelectedIndexChanged;

            // The strike filter box offers three fixed entries; UpdateWaveLines,
            // UpdateArrivalLines and the filter handler compare the selected text against fixed
            // strings to decide line visibility, so this box must have a selection before Log is
            // assigned.
            _strikeFilterBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            _strikeFilterBox.Items.Add(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33676));
            _strikeFilterBox.Items.Add(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33688));
            _strikeFilterBox.Items.Add(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33702));
            _strikeFilterBox.SelectedItem = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33714);
            _strikeFilterBox.SelectedIndexChanged += StrikeFilterBox_SelectedIndexChanged;

            _modeBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            _modeBox.Items.Add(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33726));
            _modeBox.Items.Add(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33736));
            _modeBox.Items.Add(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33746));
            _modeBox.SelectedItem = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33768);

            _filterCheck = new CheckBox { Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33778) };
            // The checkbox starts from the tests' stored filter flag and is false when there are
            // no tests.
            _filterCheck.Checked = Log?.Tests != null && Log.Tests.Filter;
            _filterCheck.CheckedChanged += FilterCheck_CheckedChanged;

            _cutoffBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            _cutoffBox.Items.Add(200);
            _cutoffBox.Items.Add(300);
            _cutoffBox.Items.Add(400);
            _cutoffBox.Items.Add(500);
            // Preselects the stored cutoff, falling back to 500 when there are no tests or the
            // stored cutoff is 0. The selected item is read back as an int in the filter and
            // cutoff handlers.
            _cutoffBox.SelectedItem = (Log?.Tests == null || Log.Tests.FilterFrequencyCutoff == 0)
                ? 500
                : Log.Tests.FilterFrequencyCutoff;
            _cutoffBox.SelectedIndexChanged += CutoffBox_SelectedIndexChanged;
            // Starts disabled; FilterCheck_CheckedChanged enables it only while filtering is
            // checked.
            _cutoffBox.Enabled = false;

            _seriesPanel = new FlowLayoutPanel();
            // Panel height is one series UI's preferred height plus the panel's own padding and
            // margin, so a single row of series panels fits; DefaultHeight builds a throwaway UI
            // to measure it.
            _seriesPanel.Height = ShearWavePointsUI.DefaultHeight + _seriesPanel.Padding.Vertical +
                                       _seriesPanel.Margin.Vertical;

            _addSeriesButton = new Button { Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33794) };
            _addSeriesButton.Click += AddSeriesButton_Click;
            // The add button is placed in the panel first and later kept as the last child;
            // RefreshSeriesUI inserts each series UI just before it.
            _seriesPanel.Controls.Add(_addSeriesButton);

            // Clears a set of the graph's user-permission flags, at several levels of its
            // permission object, before the graph is shown.
            _graph.UserPermissions.LGOOFCBMLHKBCAHDGJGBIAGCOBGBCODNMLPP().PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG = false;
            _graph.UserPermissions.KDKPEIKKFKMMFIBJIBPGFNLOHMIBBBFOIOJA().PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG = false;

            _graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().HCPPNFPDLLFKKLBLMBPFBEHJODNEGHHGGMPJ = false;
            _graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().PIPNFGLDHDGPLAJJCIKKAJMJAGOCKAPHFNMK = false;
            _graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().HDKKOBKBOMNIMDHHEIOAAJBLDOEBHDEDPEPF = false;
            _graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().LFPJLHIIIDACHGGGLNDMACONAGANCEGBPCPP = false;
            _graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().IIMOGKCGFOFKGEGJADCKAOHHHFIFCBDLLCIH = false;
 
            _graph.UserPermissions.JOHCEADECIHNCALPEMLFHMNMLPOOEHIIANCO = false;
            _graph.UserPermissions.BMAJFPENMNFLOKOMODHOFEPEGDMAEHCCEIAD = false;
            _graph.UserPermissions.PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG = false;

            _graph.UserPermissions.PGHHLABJLCKPEBIJKAMGHMIMCEKIPCBLJAIP().BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK = false;
            _graph.UserPermissions.FHEDNPKOOGOGNDJPJPIBLLALOPPKFNNGNFOA().BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK = false;
            _graph.UserPermissions.AKFDNEBCDNCMLIDFCLNDNEFKNHADLIMFJKEL = false;
            _graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK = false;
            _graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().NFHDFJNPDEALOAHBKBHBNDBNMHDEBCAEPBMI = false;
            _graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().KJBEKGAFEJPDLGNCIJBFGCHDNMBNDOGJDBNM = false;
            _graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().MLHDFJPDDDBLAMANOMAPKAGHNDDBBBCPCFOI = false;
            _graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().IINCGIAJAGOADEOMIAHKBKFAFFCOHNOFHJJG = false;
            _graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().OOPGDGPLHNOBJGGPOEEGLHBPDENENMNBENHO = false;
            _graph.UserPermissions.AIODHPOCOJMPMPOOPDICGACDDMJIAAGFIEOL().BNINBNAAIOPACKGJPGJCKKIBGJOIEHOHGADJ = false;

            _graph.XAxis.UnitText = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33818);

            _graph.UserPermissions.DOGGFLJCEOMILAHLCILNLBENMJEGEEBMDDNN = false;
            // Fixes the X axis exponent at 0 and turns off automatic exponent choice, so time
            // values are shown without scaling.
            _graph.XAxis.Exponent = 0;
            _graph.XAxis.ExponentIsAuto = false;
            _graph.ALOBDDKKMFEKPDJCNBPNHPNCJNGKHPHFHNDC += Graph_ContextMenuOpening;

            // Mouse down, move and up together run the drag-to-pick gesture; AutoScaled restores
            // the banded Y range after the graph rescales itself.
            _graph.MouseDown += Graph_MouseDown;
            _graph.MouseMove += Graph_MouseMove;
            _graph.MouseUp += Graph_MouseUp;
            _graph.AutoScaled += Graph_AutoScaled;

            Controls.Add(_graph);
            Controls.Add(_channelBox);
            Controls.Add(_strikeFilterBox);
            Controls.Add(_filterCheck);
            Controls.Add(_cutoffBox);
            Controls.Add(_seriesPanel);
            _seriesPanel.AutoScroll = true;

            // Log must be assigned after every child control exists, because the setter selects a
            // channel and calls UpdateWaveLines and UpdateArrivalLines, which read _channelBox and
            // _strikeFilterBox.
            this.Log = Log;
            ResumeLayout();

            // Subscribes to a static event so the host window closes when it fires; Dispose
            // removes this handler, since a static event keeps its subscribers reachable.
            GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.IPOJNEBIAAECKMJNDJALHEEKNFIEJGBOMGFL += HostClosing;
        }

        /// <summary>
        /// After the graph autoscales, the Y range is reset so every test band shows: top at 1 and
        /// bottom at -(count - 1), with grid lines one unit apart. For 3 tests the range becomes -2
        /// to 1.
        /// </summary>
        private void Graph_AutoScaled(object a, EventArgs b)
        {
            _depthAxis.Max = 1f;
            Graph.GridYSpacing = 1f;
            _depthAxis.Min = -_log.Tests.Count() + 1;
            Graph.Invalidate();
        }

        private void DepthAxis_RangeChanged(object a, EventArgs b)
        {
            _countAxis.Min = _depthAxis.Min;
            _countAxis.Max = _depthAxis.Max;
        }

        private void Units_UnitChanged(object a, DRARENEX.ENNCNLDJILGNALEJGKKNHKHEEHPIHFJELONC b)
        {
            UpdateWaveLines();
            UpdateArrivalLines();
        }

        /// <summary>
        /// Changes only visibility, without rebuilding any line. Even-indexed wave lines (left
        /// strikes) are hidden when the selection equals one fixed string and odd-indexed ones
        /// (right strikes) when it equals another. Arrival lines stay visible for a third fixed
        /// string or when the selection matches their series' strike direction.
        /// </summary>
        private void StrikeFilterBox_SelectedIndexChanged(object a, EventArgs b)
        {
            var selected = _strikeFilterBox.SelectedItem.ToString();
            for (var i = 0; i < _waveLines.Count; i++)
            {
                if (i % 2 == 0)
                {
                    _waveLines[i].Visible = selected != EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33840);
                }
                else
                {
                    _waveLines[i].Visible = selected != EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33854);
                }
            }

            for (var i = 0; i < _arrivalLines.Count; i++)
            {
                // Arrival lines are matched to series by position, so line i is tested against
                // series i in the collection.
                var point = _log.ArrivalSeriesCollection.Skip(i).First();
                _arrivalLines[i].Visible = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33866) == selected ||
                                                                   point.StrikeDirection.ToString() == selected;
            }
        }

        /// <summary>
        /// Ends a drag: when a selection box exists, the active series is clamped into range and
        /// the box corners are passed to the pick method matching that series' type. The box is
        /// then always removed and disposed. With an empty collection the active series becomes -1
        /// and no pick is made.
        /// </summary>
        private void Graph_MouseUp(object a, MouseEventArgs b)
        {
            if (_selectionBox != null)
            {
                var index = GetActiveSeries();

                // Clamps a stale active index after series were removed; with 2 series and an
                // active index of 5, series 1 becomes active.
                if (index >= (_log?.ArrivalSeriesCollection?.Count ?? 0))
                    SetActiveSeries(_log?.ArrivalSeriesCollection?.Count - 1 ?? 0);

                if (_log?.ArrivalSeriesCollection?.Count > 0)
                {
                    var point = _log?.ArrivalSeriesCollection?.Skip(GetActiveSeries()).FirstOrDefault();

                    if (point != null)
                    {
                        // Only the Min, Max and Intersect types lead to a pick; any other type
                        // just ends the drag.
                        switch (point.Type)
                        {
                            case ArrivalTimeSelectionType.Min:
                                PickMin(point,
                                    _selectionBox.GGIAGOAFBEBBNBHLIOPKPLBHAHJFEPKPNFBC(),
                                    _selectionBox.PBNCKGDIBGPHJKBGDHDBLABCDEEBGCJFCHIG());
                                break;

                            case ArrivalTimeSelectionType.Max:
                                PickMax(point,
                                    _selectionBox.GGIAGOAFBEBBNBHLIOPKPLBHAHJFEPKPNFBC(),
                                    _selectionBox.PBNCKGDIBGPHJKBGDHDBLABCDEEBGCJFCHIG());
                                break;

                            case ArrivalTimeSelectionType.Intersect:
                                PickIntersect(point,
                                    _selectionBox.GGIAGOAFBEBBNBHLIOPKPLBHAHJFEPKPNFBC(),
                                    _selectionBox.PBNCKGDIBGPHJKBGDHDBLABCDEEBGCJFCHIG());
                                break;
                        }
                    }
                }

                // Clean-up runs whether or not a pick was made, so a drag over empty data still
                // leaves no annotation behind.
                _selecting = false;
                _graph.RemoveAnnotation(_selectionBox);
                _selectionBox.Dispose();
                _selectionBox = null;
            }
        }

        private void Graph_MouseMove(object a, MouseEventArgs b)
        {
            // The second corner follows the mouse, converted to graph coordinates, only while a
            // drag started by Graph_MouseDown is running.
            if (_selecting)
            {
                _selectionBox.GFLDIPLNHOIIBMALHIKLMECDBHJEIGAPHIBK(
                    _graph.HAJJLCBIBJHCGCPJLENGLCPKNJOCHLCIMFHN(b.Location)
                        .MNLEBFADDNIDBGMJPFCDIPEPKBCELKEAHKBH());
            }
        }

        private void Graph_MouseDown(object a, MouseEventArgs b)
        {
            // A pick drag starts only in zoom mode with the left button, and only when the hit
            // test at the mouse position returns a non-null result.
            if (_graph.MouseMode == GraphMouseMode.Zoom &&
                b.Button == MouseButtons.Left && 
                _graph.HAJJLCBIBJHCGCPJLENGLCPKNJOCHLCIMFHN(b.Location).MGHLNBPENKCGJIDFJJLLEEKBGHKEMDDHIJJD() != null)
            {
                _selecting = true;
                var mousePoint = _graph.HAJJLCBIBJHCGCPJLENGLCPKNJOCHLCIMFHN(b.Location).MNLEBFADDNIDBGMJPFCDIPEPKBCELKEAHKBH();
                var box = new MELTALIO.CGCDLOGKLFDNKCMGEKNLANJGLIPLLFIHNKDI();
                // Both corners start at the press point, giving a zero-size box that mouse moves
                // then stretch.
                box.OKKPMCKGENEOOFEPBAFFKEBHCPCKJEDPIHOJ(mousePoint);
                box.GFLDIPLNHOIIBMALHIKLMECDBHJEIGAPHIBK(mousePoint);
                _selectionBox = box;
                _graph.AddAnnotation(_selectionBox);
            }
        }

        /// <summary>
        /// Stores the new channel, redraws traces and markers for it, then stores it on the log so
        /// the next Log assignment restores it.
        /// </summary>
        private void ChannelBox_SelectedIndexChanged(object a, EventArgs b)
        {
            _channel = _channelBox.SelectedIndex;
            UpdateWaveLines();
            UpdateArrivalLines();
            _log?.SetChannel(_channel);
        }

        /// <summary>
        /// Writes both the cutoff and the filter flag to the tests before redrawing, so the traces
        /// are rebuilt with the new filter state; the cutoff box is enabled only while filtering is
        /// on.
        /// </summary>
        private void FilterCheck_CheckedChanged(object a, EventArgs b)
        {
            var tests = _log?.Tests;
            if (tests != null)
            {
                tests.FilterFrequencyCutoff = (int)_cutoffBox.SelectedItem;
                tests.Filter = _filterCheck.Checked;
            }

            _cutoffBox.Enabled = _filterCheck.Checked;

            UpdateWaveLines();
            UpdateArrivalLines();
        }

        /// <summary>
        /// Stores the new cutoff on the tests and redraws both line sets.
        /// </summary>
        private void CutoffBox_SelectedIndexChanged(object a, EventArgs b)
        {
            var tests = _log?.Tests;
            if (tests != null)
            {
                tests.FilterFrequencyCutoff = (int)_cutoffBox.SelectedItem;
            }

            UpdateWaveLines();
            UpdateArrivalLines();
        }

        /// <summary>
        /// Rebuilds the graph's context menu every time it opens. Over the plot area or a line it
        /// offers two actions for the test under the cursor. Over a line whose Tag is a float,
        /// which wave lines carry as their test depth, it also offers setting or clearing the
        /// active series' time at that depth.
        /// </summary>
        private void Graph_ContextMenuOpening(object a, EventArgs b)
        {
            var context = Graph.DJPBINBPDDDACIJMDEOIDLPCCAHADFFJMELM;
            var menu = Graph.MGCOCGLEMPIBGPJEPPEECLIOODKEINFMKAEO();

            menu.Clear();

            if (context.Type == GraphContextType.GraphArea || context.Type == GraphContextType.GraphLine)
            {
                // Turns the cursor's Y value into a test index using the band layout: Y = 0.5
                // gives ceil(-0.5) = 0, so test 0, and Y = -0.5 gives ceil(0.5) = 1, so test 1. Y
                // above 1 gives a negative index and the menu stays empty.
                var index = (int)Math.Ceiling(-context.MNLEBFADDNIDBGMJPFCDIPEPKBCELKEAHKBH().Y);
                if (index < 0) return;

                if(_log?.Tests == null) return;
                // Also bails out when the cursor lies below the last test band.
                if(_log.Tests.Count() <= index) return;

                menu.Add(new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33878), null, (ob, ev) =>
                {
                    // The dialog gets the tests and the depth converter. TestsChanged is attached
                    // only for the duration of the modal call, so edits made in it redraw the
                    // lines without leaving a handler on the form after it is disposed.
                    using (var frm = new GARRARIX.NLMAMLEAAFHIIODMEOAILDGBKBBMECOLCMAL(_log.Tests,
                        _depthConverter))
                    {
                        frm.BPHJKHBLELGJMDBFPBFDEEJOOCCNOKBDBKGO += TestsChanged;
                        frm.IBNNEFJAHDINLMDHGLKMLDOOAOJGBIDNEHAN(index);
                        frm.BPHJKHBLELGJMDBFPBFDEEJOOCCNOKBDBKGO -= TestsChanged;
                    }
                }));

                menu.Add(new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33906), null, (ob, ev) =>
                {
                    // Inverts the chosen test's data and then rebuilds both line sets so the
                    // traces and markers follow the new values.
                    Log.Tests[index].Invert();
                    UpdateWaveLines();
                    UpdateArrivalLines();
                }));
            }

            if (context.Type == GraphContextType.GraphLine && context.BDLJPKONIHEMGKKIHIHHKAKPHCMIANDHHPCP()?.Tag is float)
            {
                menu.Add(new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33940), null, (ob, ev) =>
                {
                    // The line's Tag gives the depth and the clicked X gives the time; both are
                    // captured in context when the menu opens and used when the item is clicked.
                    _log.ArrivalSeriesCollection.SetSeriesTime(GetActiveSeries(), (float)context.BDLJPKONIHEMGKKIHIHHKAKPHCMIANDHHPCP().Tag,
                        context.DLCNGLEGNBJHHELOFMEEKLJNCJFIMAFDAHLN().X);
                }));

                menu.Add(new ToolStripMenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33962), null, (ob, ev) =>
                {
                    // NaN is written as the time, which this code also uses as its "no sample
                    // found" value in the pick methods.
                    _log.ArrivalSeriesCollection.SetSeriesTime(GetActiveSeries(), (float)context.BDLJPKONIHEMGKKIHIHHKAKPHCMIANDHHPCP().Tag,
                        float.NaN);
                }));
            }
        }

        private void TestsChanged(object a, EventArgs b)
        {
            UpdateWaveLines();
            UpdateArrivalLines();
        }

        /// <summary>
        /// Returns the samples of the test under the box's vertical midpoint, for the given strike,
        /// whose times fall between the box's two X values, or null when that test has no such
        /// strike. The midpoint is clamped at 0 and floored: a midpoint of -0.5 selects test 1, and
        /// any midpoint of 0 or higher selects test 0.
        /// </summary>
        private IEnumerable<Sample> GetSamplesInRange(PointF a, PointF b,
            StrikeDirection strike, 
            EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP.ECHJDLHJMEKPEKIELJCKFNNHDECGIPDFKPCO tests)
        {
            var index = Math.Abs((int)Math.Floor(Math.Min((b.Y + a.Y) / 2f, 0f)));
            var test = tests[index, strike];
            if (test == null) return null;
            
            // Each sample is stamped with its index and a time of index / SampleRate -
            // PretriggerTime, so index 0 sits at minus the pretrigger time.
            var data = test.GetChannelData(_channel)
                .Select((val, ind) => new Sample(ind, val,
                    ind / (float) test.SampleRate - test.PretriggerTime));

            // Converts the box's X range back to sample indices with the inverse of the time
            // formula. At 1000 samples per second with a 0.01 s pretrigger, X from 0.005 to 0.02
            // gives indices 15 to 30.
            var minTimeIndex = (int) ((Math.Min(a.X, b.X) + test.PretriggerTime) * test.SampleRate);
            var maxTimeIndex = (int) ((Math.Max(a.X, b.X) + test.PretriggerTime) * test.SampleRate);

            // Clamps the range to the trace so a box reaching past either end still yields the
            // samples inside it.
            minTimeIndex = Math.Max(minTimeIndex, 0);
            maxTimeIndex = Math.Min(maxTimeIndex, data.Count() - 1);

            // Skip and TakeWhile keep the result lazy; callers enumerate it once. The end bound is
            // inclusive.
            return data.Skip(minTimeIndex).TakeWhile(item => item.Index <= maxTimeIndex);
        }

        /// <summary>
        /// Picks the largest sample in the box for the series' strike and stores its time at the
        /// depth of the box's test. When no sample is found, the stored time is the NaN from the
        /// starting value.
        /// </summary>
        private void PickMax(ShearWaveArrivalPointCollection a, PointF b, PointF c)
        {
            // Computes the same test index as GetSamplesInRange, from the sum of the two Y values
            // halved after clamping at 0.
            var index = Math.Abs((int)Math.Floor(Math.Min(c.Y + b.Y, 0) / 2));
            // Tests are read through the host window's log, which SetHostWindow also assigns to
            // Log, so picks run only while this control has a host.
            var test = _hostWindow?.EOADOOFKLGPEGGPADMHJFGJBANDBOGKPGCHA?.Tests;

            if (test != null)
            {
                // Index -1, negative infinity and NaN time mark "nothing found"; any real sample
                // beats negative infinity.
                var max = new Sample(-1, float.NegativeInfinity, float.NaN);
                var found = GetSamplesInRange(b, c, a.StrikeDirection, test);

                if (found != null)
                {
                    foreach (var item in found)
                    {
                        if (item.Value > max.Value)
                            max = item;
                    }
                }

                // The depth key comes from the Tag of the graph line at position index*2, matching
                // where UpdateWaveLines puts test index's left trace with Tag set to its depth.
                // The time is stored only when that Tag is present.
                var time = (float?)_graph.GraphLines.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index * 2)?.Tag;
                if (time != null)
                {
                    _log.ArrivalSeriesCollection.SetSeriesTime(GetActiveSeries(), (float) time, max.Time);
                }
            }
        }

        /// <summary>
        /// Mirror of PickMax that keeps the smallest sample, starting from positive infinity.
        /// </summary>
        private void PickMin(ShearWaveArrivalPointCollection a, PointF b, PointF c)
        {
            var index = Math.Abs((int)Math.Floor(Math.Min(c.Y + b.Y, 0) / 2));

            var test = _hostWindow?.EOADOOFKLGPEGGPADMHJFGJBANDBOGKPGCHA?.Tests;

            if (test != null)
            {
                var min = new Sample(-1, float.PositiveInfinity, float.NaN);
                var found = GetSamplesInRange(b, c, a.StrikeDirection, test);

                if (found != null)
                {
                    foreach (var item in found)
                    {
                        if (item.Value < min.Value)
                            min = item;
                    }
                }

                // Unlike PickMax, the Tag is cast without a null check, so a missing line or Tag
                // at index*2 throws here.
                _log.ArrivalSeriesCollection.SetSeriesTime(GetActiveSeries(),
                    (float)_graph.GraphLines.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index * 2).Tag, min.Time);
            }
        }

        /// <summary>
        /// Picks the time where the left and right traces come closest: both strikes are searched
        /// over the same box, and the sample with the smallest absolute difference wins, timed from
        /// the left trace.
        /// </summary>
        private void PickIntersect(ShearWaveArrivalPointCollection a, PointF b, PointF c)
        {
            var index = Math.Abs((int)Math.Floor(Math.Min(c.Y + b.Y, 0) / 2));
            var test = _hostWindow?.EOADOOFKLGPEGGPADMHJFGJBANDBOGKPGCHA?.Tests;

            if (test != null)
            {
                var min = new Sample(-1, float.PositiveInfinity, float.NaN);
                var foundL = GetSamplesInRange(b, c, StrikeDirection.Left, test);
                var foundR = GetSamplesInRange(b, c, StrikeDirection.Right, test);

                // When either strike is missing at that depth, no comparison is made and NaN is
                // stored as the time.
                if (foundL != null && foundR != null)
                {
                    using(var lefts = foundL.GetEnumerator())
                    {
                        using (var rights = foundR.GetEnumerator())
                        {
                            // Walks both sequences in lockstep and stops at the shorter one.
                            // Indices must stay equal step by step, and a mismatch throws
                            // RankException instead of comparing different sample positions.
                            while (lefts.MoveNext() && rights.MoveNext())
                            {
                                if (lefts.Current.Index != rights.Current.Index)
                                    throw new RankException();

                                var diff = Math.Abs(lefts.Current.Value - rights.Current.Value);
                                if (diff < min.Value)
                                    min = new Sample(lefts.Current.Index, diff, lefts.Current.Time);
                            }
                        }
                    }
                }

                _log.ArrivalSeriesCollection.SetSeriesTime(GetActiveSeries(),
                    (float)_graph.GraphLines.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF(index * 2).Tag, min.Time);
            }
        }

        /// <summary>
        /// Lays out the bottom strip: the series panel at the left with 15 px margins, the channel
        /// box to its right and the other controls stacked under or beside it with 8 px gaps, and
        /// the graph filling everything above. With Width 900 and a 121 px channel box, the panel
        /// is 741 px wide and the channel box starts at x 764.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs a)
        {
            _channelBox.Size = _channelBox.PreferredSize;
            _seriesPanel.Location = new Point(15, Height - _seriesPanel.Height - 15);
            _seriesPanel.Width = Width - _channelBox.Size.Width - 8 - 30;
            _channelBox.Location = new Point(_seriesPanel.Right + 8, _seriesPanel.Top);

            _strikeFilterBox.Size = _strikeFilterBox.PreferredSize;
            _strikeFilterBox.Location = new Point(_channelBox.Left, _channelBox.Bottom + 8);

            _modeBox.Size = _modeBox.PreferredSize;
            _modeBox.Location = new Point(8 + _strikeFilterBox.Right, _channelBox.Top);

            _filterCheck.Size = _filterCheck.PreferredSize;
            _filterCheck.Location = new Point(_strikeFilterBox.Left, _strikeFilterBox.Bottom + 8);

            _cutoffBox.Size = _cutoffBox.PreferredSize;
            _cutoffBox.Location = new Point(_filterCheck.Left, _filterCheck.Bottom + 8);

            // The graph height stops 8 px above the channel box, so it depends on the channel box
            // position set earlier in this method.
            Graph.Location = new Point(0, 0);
            Graph.Size = new Size(Width, _channelBox.Top - 8);

            base.OnLayout(a);
        }

        public override Size DesiredMinSize => new Size(900, 600);

        /// <summary>
        /// Most of this class reads the graph through this property; it returns the same instance
        /// as _graph.
        /// </summary>
        public override Fennoro.Components.Graphing.Graph Graph => _graph;

        public LGDIHFFAGHPCNBGLDAEOBGADPIDGPBIOOJBC GetHostWindow() => _hostWindow;

        /// <summary>
        /// Storing the host also replaces the shown log with the host's log, or with null when the
        /// host is null, which clears all lines.
        /// </summary>
        public void SetHostWindow(LGDIHFFAGHPCNBGLDAEOBGADPIDGPBIOOJBC a)
        {
            _hostWindow = a;
            Log = _hostWindow?.EOADOOFKLGPEGGPADMHJFGJBANDBOGKPGCHA;
        }

        /// <summary>
        /// Handler for the static event subscribed in the constructor; closes the host window if
        /// one is set.
        /// </summary>
        private void HostClosing(object a, EventArgs b)
        {
            if(GetHostWindow() != null)
                GetHostWindow().Close();
        }

        /// <summary>
        /// Switching logs moves the three collection subscriptions from the old collection to the
        /// new one, reselects the log's stored channel and rebuilds all lines. Assigning the
        /// current log again does nothing.
        /// </summary>
        private IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.GMCGMIPIDMABFPAFKPAEIIBPDELJANMHHBNP Log
        {
            get { return _log; }
            set
            {
                if (value == _log)
                    return;

                if (_log != null)
                {
                    _log.ArrivalSeriesCollection.SetChanged -= ArrivalSeries_SetChanged;
                    // Visibility changes go to the same handler as data changes, because both
                    // affect only the arrival lines.
                    _log.ArrivalSeriesCollection.SetVisibilityChanged -= ArrivalSeries_SetChanged;
                    _log.ArrivalSeriesCollection.CollectionChanged -= ArrivalSeries_CollectionChanged;
                }

                _log = value;

                if (_log != null)
                {
                    _log.ArrivalSeriesCollection.SetChanged += ArrivalSeries_SetChanged;
                    _log.ArrivalSeriesCollection.SetVisibilityChanged += ArrivalSeries_SetChanged;
                    _log.ArrivalSeriesCollection.CollectionChanged += ArrivalSeries_CollectionChanged;
                }

                // Setting the box index raises ChannelBox_SelectedIndexChanged when the index
                // changes; the direct assignment below keeps _channel right when it does not
                // change or when the box is empty and gets -1.
                _channelBox.SelectedIndex = _channelBox.Items.Count > 0 ? (_log?.Channel ?? 0) : -1;
                _channel = _log?.Channel ?? 0;

                UpdateWaveLines();
                UpdateArrivalLines();
            }
        }

        /// <summary>
        /// Redraws only the arrival lines, then repaints, for any change to a series' data or
        /// visibility.
        /// </summary>
        private void ArrivalSeries_SetChanged(object a, EventArgs b)
        {
            UpdateArrivalLines();
            Graph.Invalidate();
        }

        /// <summary>
        /// Series added or removed: the panel list is resynced, which also redraws the arrival
        /// lines.
        /// </summary>
        private void ArrivalSeries_CollectionChanged(object a, EventArgs b)
        {
            RefreshSeriesUI();
        }

        /// <summary>
        /// Keeps _seriesUIs the same length and order as the arrival collection. With no collection
        /// every UI is unhooked and disposed; extra UIs are dropped from the end; missing ones are
        /// created and placed before the add button. Every UI is then rebound to the series at its
        /// position.
        /// </summary>
        public void RefreshSeriesUI()
        {
            var collection = _log?.ArrivalSeriesCollection;

            if (collection == null)
            {
                while (_seriesUIs.Count > 0)
                {
                    var item = _seriesUIs[0];
                    item.Activated -= SeriesUI_Activated;
                    item.DeleteRequested -= SeriesUI_DeleteRequested;
                    item.Dispose();
                    _seriesUIs.Remove(item);
                }

                return;
            }

            if (collection.Count < _seriesUIs.Count)
            {
                while (collection.Count < _seriesUIs.Count)
                {
                    // Removes the UI at position collection.Count each time, so the trailing UIs
                    // go and the leading ones, matching surviving series, remain.
                    var item = _seriesUIs[collection.Count];
                    item.Activated -= SeriesUI_Activated;
                    item.DeleteRequested -= SeriesUI_DeleteRequested;
                    item.Dispose();
                    _seriesUIs.Remove(item);
                }
            }
            else
            {
                while (_seriesUIs.Count < collection.Count)
                {
                    // New UIs start bound to the first series only so they can be built; the
                    // SetPoints loop below rebinds each one to its own series.
                    var ui = new ShearWavePointsUI(collection.First(), _log?.Tests);
                    ui.Activated += SeriesUI_Activated;
                    ui.DeleteRequested += SeriesUI_DeleteRequested;
                    _seriesPanel.Controls.Add(ui);

                    // After the add, the panel holds the earlier UIs, the add button and the new
                    // UI, so Count - 2 is the new UI's future position. With one earlier series
                    // the new UI goes to position 1 and is highlighted when series 1 is active.
                    if (GetActiveSeries() == _seriesPanel.Controls.Count - 2)
                        ui.SetActivated(true);

                    // Moving the new UI to Count - 2 keeps the add button last, so a UI's panel
                    // position equals its series index, which ShearWavePointsUI uses for its
                    // colour and shape.
                    _seriesPanel.Controls.SetChildIndex(ui, _seriesPanel.Controls.Count - 2);

                    _seriesUIs.Add(ui);
                }
            }

            var x = 0;

            // Relies on the collection and the list now having the same count, so position x
            // always has a UI.
            foreach (var point in collection)
            {
                _seriesUIs[x].SetPoints(point);
                x++;
            }

            UpdateArrivalLines();
        }

        private void SeriesUI_Activated(object a, EventArgs b)
        {
            // A click or focus inside a series UI makes its list position the active series.
            SetActiveSeries(_seriesUIs.IndexOf(a as ShearWavePointsUI));
        }

        /// <summary>
        /// Only asks the collection to remove the series at this UI's position; the UI itself goes
        /// when the collection's change reaches RefreshSeriesUI.
        /// </summary>
        private void SeriesUI_DeleteRequested(object a, EventArgs b)
        {
            var multi = a as ShearWavePointsUI;
            var index = _seriesUIs.IndexOf(multi);

            _log?.ArrivalSeriesCollection?.RemoveSeries(index);
        }

        private void AddSeriesButton_Click(object a, EventArgs b)
        {
            // The new series is appended at the end, so Count - 1 is its index and it becomes the
            // active one.
            _log.ArrivalSeriesCollection.AddSeries();
            SetActiveSeries(_log.ArrivalSeriesCollection.Count - 1);
        }

        private int GetActiveSeries() => _activeSeries;

        /// <summary>
        /// Stores the index and highlights only the UI at that position; an index out of range,
        /// such as -1, leaves every UI unhighlighted.
        /// </summary>
        private void SetActiveSeries(int a)
        {
            _activeSeries = a;
            for (int i = 0; i < _seriesUIs.Count; i++)
            {
                _seriesUIs[i].SetActivated(a == i);
            }
        }

        /// <summary>
        /// Draws the graph into a given rectangle with only series c's points and lines turned on;
        /// the arrival lines keep that state until the next refresh.
        /// </summary>
        internal void DrawSeries(Graphics a, RectangleF b, ShearWaveArrivalPointCollection c)
        {
            UpdateArrivalLines(c);
            Graph.Draw(a, b);
        }

        private void UpdateArrivalLines() => UpdateArrivalLines(null);

        /// <summary>
        /// Rebuilds one marker line per arrival series. A non-null argument limits visible points
        /// and lines to that one series. Each pick is placed at its time on the X axis and at the
        /// trace height at that time, using the same scaling as UpdateWaveLines so markers sit on
        /// the curve.
        /// </summary>
        private void UpdateArrivalLines(ShearWaveArrivalPointCollection a)
        {
            var test = _log?.Tests;

            // With no tests, both line lists and the graph's lines are emptied, the same reset
            // that UpdateWaveLines does.
            if (test == null)
            {
                _arrivalLines.Clear();
                _waveLines.Clear();
                Graph.GraphLines.Clear();
                return;
            }

            if (_arrivalLines.Count > _log.ArrivalSeriesCollection.Count)
            {
                while (_arrivalLines.Count > _log.ArrivalSeriesCollection.Count)
                {
                    // Removes from position Count of the collection each time, so surplus lines
                    // are dropped from the end.
                    var item = _arrivalLines[_log.ArrivalSeriesCollection.Count];
                    Graph.GraphLines.Remove(item);
                    _arrivalLines.Remove(item);
                }
            }
            else
            {
                while (_arrivalLines.Count < _log.ArrivalSeriesCollection.Count)
                {
                    // New lines get hollow 7 px point markers and a 2 px line.
                    var item = Graph.GraphLines.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF();
                    item.PointsFillColor = Color.Transparent;
                    item.PointsSize = 7f;
                    item.PointsVisible = true;
                    item.LineWidth = 2f;
                    _arrivalLines.Add(item);
                }
            }

            // Maps each test's depth to a function giving the plotted Y for a strike and sample
            // index. Depths must be unique, since ToDictionary throws on a repeated key.
            var funcs = test.Select((y, ind) =>
                new
                {
                    Depth = y.Depth,
                    Func = new Func<StrikeDirection, int, float>((strike, timeIndex) =>
                    {
                        // Skip(timeIndex).First() needs a sample at that index, so each arrival
                        // time must fall inside its test's trace.
                        var value = y[strike].GetChannelData(_channel).Skip(timeIndex).First();
                        var low = y.GetMin(_channel);
                        var high = y.GetMax(_channel) - low;
                        // A flat test, where max equals min, uses a span of 1 to avoid dividing by
                        // zero.
                        if (high == 0) high = 1;
                        // Scales the value into 80 percent of a band and shifts it into band ind:
                        // with low -2, max 6 (span 8) and value 2 in test 1, Y = 4 * 0.8 / 8 - 1 +
                        // 0.1 = -0.5.
                        return (value - low) * 0.8f / high - ind + 0.1f;
                    })
                })
                .ToDictionary(x => x.Depth, x => x.Func);

            // For every series, groups its arrival points by depth into a depth to strike to time
            // map, keeping the series order so entry k matches line k.
            var data = _log.ArrivalSeriesCollection.Select(x => x.GetArrivalPoints()
                .Select(y => new
                {
                    StrikeDirection = x.StrikeDirection,
                    Depth = y.Key,
                    Time = y.Value
                }).GroupBy(y => y.Depth).ToDictionary(y => y.Key,
                    y => y.ToDictionary(z => z.StrikeDirection, z => z.Time)));

            // Per-series display flags: points and line show only when the series enables them and
            // either every series is being drawn or this is the one passed in.
            var cols = _log.ArrivalSeriesCollection.Select(x =>
                new
                {
                    Direction = x.StrikeDirection,
                    Points = x.ShowPoints && (a == null || x == a),
                    Line = x.ShowLines && (a == null || x == a)
                }).ToArray();

            var k = 0;
            var selected = _strikeFilterBox.SelectedItem.ToString();
            foreach (var dataset in data)
            {
                var g = _arrivalLines[k];
                // Marker shape cycles through four shapes and colour through SeriesColors by
                // series position, the same picks ShearWavePointsUI makes for its marker; series 5
                // gets shape 1 and colour index 2.
                g.PointsShape = (Fennoro.Log.Graph.Rendering.Shapes.ShapeType) (k % 4);
                g.PointsLineColor = SeriesColors[k % SeriesColors.Count];
                g.LineColor = SeriesColors[k % SeriesColors.Count];
                g.PointsVisible = cols[k].Points;
                g.LineVisible = cols[k].Line;
                // Visible when the series' strike direction matches the strike filter text or the
                // filter equals a fixed string.
                g.Visible = cols[k].Direction.ToString() == selected || selected == EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(33990);
                g.DBOIGDGMNLKAGMKJDBBENFKAKICBKHONKDJB(true);
                g.Clear();

                foreach (var point in dataset)
                {
                    var d = point.Key;
                    foreach (var strikeTime in point.Value)
                    {
                        var strike = strikeTime.Key;
                        // Tests are looked up by depth and strike; a missing strike at that depth
                        // skips the point instead of failing.
                        var strikeTest = _log.Tests[d, strike];

                        if (strikeTest != null)
                        {
                            var xVal = strikeTime.Value;
                            // Converts the picked time back to a sample index with the inverse of
                            // the trace time formula, then asks funcs for that sample's plotted
                            // height.
                            var index = (int) ((xVal + strikeTest.PretriggerTime) * strikeTest.SampleRate);

                            g.Add(xVal, funcs[d].Invoke(strike, index));
                        }
                    }
                }

                k++;
            }
        }

        private void UpdateWaveLines()
        {
            var tests = _log?.Tests;
            if (tests == null)
            {
                _waveLines.Clear();
                _arrivalLines.Clear();
                Graph.GraphLines.Clear();
                return;
            }

            // The line list is grown or trimmed to four per test; only the first two per test are
            // filled below.
            if (_waveLines.Count > tests.Count() * 4)
            {
                foreach (var item in _waveLines.Skip(tests.Count() * 4).ToList())
                {
                    Graph.GraphLines.Remove(item);
                    _waveLines.Remove(item);
                }
            }
            else
            {
                while (_waveLines.Count < tests.Count() * 4)
                {
                    _waveLines.Add(Graph.GraphLines.IONDIDBIAEPBJCOJHDOHBBFCMGIGJHMHGNHF());
                }
            }

            var selected = _strikeFilterBox.SelectedItem.ToString();
            var testIndex = 0;

            foreach (var test in tests)
            {
                int i = 0;
                // The display name uses the converted depth, while the Tag keeps the native depth
                // used as the lookup key.
                var depth = _depthConverter.ConvertFromNative(test.Depth);
                var left = _waveLines[testIndex * 2];
                left.Name = String.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(34002), depth);
                left.Tag = test.Depth;
                left.LineColor = Color.Red;
                // Left traces are red and right ones black; each is hidden when the strike filter
                // holds one fixed string, as in StrikeFilterBox_SelectedIndexChanged.
                left.Visible = selected != EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(34038);
                left.Clear();

                var right = _waveLines[testIndex * 2 + 1];
                right.Name = String.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(34052), depth);
                right.Tag = test.Depth;
                right.LineColor = Color.Black;
                right.Visible = selected != EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(34090);
                right.Clear();

                // Minimum and maximum come from the whole test, so both strikes share one scale
                // and can be compared within the band.
                var low = test.GetMin(_channel);
                var high = test.GetMax(_channel) - low;
                if (high == 0) high = 1;

                if (test.LeftStrike != null)
                {
                    foreach (var val in test.LeftStrike.GetChannelData(_channel))
                    {
                        // Time for sample i is i / SampleRate - PretriggerTime, the same formula
                        // GetSamplesInRange and UpdateArrivalLines invert.
                        var loc = i / (float)test.LeftStrike.SampleRate - test.LeftStrike.PretriggerTime;

                        left.Add(loc, (val - low) * 0.8f / high - testIndex + 0.1f);
                        i++;
                    }
                }

                // The counter is reset so the right strike's times start at its own first sample.
                i = 0;

                if (test.RightStrike != null)
                {
                    foreach (var val in test.RightStrike.GetChannelData(_channel))
                    {
                        var loc = i / (float)test.RightStrike.SampleRate - test.RightStrike.PretriggerTime;

                        right.Add(loc, (val - low) * 0.8f / high - testIndex + 0.1f);
                        i++;
                    }
                }

                testIndex++;
            }

            _depthAxis.Labels = 
                tests.Select(x => FormatDepthLabel(x)).ToArray();

            // Rescales and restores the banded range while the top of the depth axis is at zero or
            // above, which includes the state this method sets itself (Max = 1); a view zoomed
            // entirely below zero keeps its range.
            if (_depthAxis.Max >= 0)
            {
                Graph.AutoScale();
                _depthAxis.Max = 1;
                Graph.GridYSpacing = 1;
                _depthAxis.Min = -tests.Count() + 1;
            }

            Graph.Invalidate();
        }

        /// <summary>
        /// Only a null parent or a LGDIHFFAGHPCNBGLDAEOBGADPIDGPBIOOJBC parent is accepted, any
        /// other throws; the parent becomes the host window, and removal clears it and the log.
        /// Nothing is done once disposed.
        /// </summary>
        protected override void OnParentChanged(EventArgs a)
        {
            if (IsDisposed)
                return;

            if (Parent != null && !(Parent is LGDIHFFAGHPCNBGLDAEOBGADPIDGPBIOOJBC))
                throw new InvalidOperationException();

            SetHostWindow(Parent as LGDIHFFAGHPCNBGLDAEOBGADPIDGPBIOOJBC);
            base.OnParentChanged(a);
        }

        /// <summary>
        /// Content counts as visible only while the graph exists and is visible, and printing
        /// follows the same rule.
        /// </summary>
        public override Boolean ContentVisible => _graph != null && _graph.Visible;

        public override bool PrintAllowed => ContentVisible;

        public override Fennoro.Apps.DisplayLog.PrintType PrintType => Fennoro.Apps.DisplayLog.PrintType.ShearWavePlot;

        /// <summary>
        /// Formats a test's depth converted to the current unit and rounded to two decimals,
        /// together with the unit.
        /// </summary>
        private String FormatDepthLabel(EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP.LNDKEODGABCBCBCPBLGLOMHLNOANMLJCKBEJ a)
        {
            return String.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(34102), Math.Round(_depthConverter.ConvertFromNative(a.Depth), 2), _depthConverter.CurrentUnit);
        }

        /// <summary>
        /// Removes the handlers this control added to the unit object, the static closing event,
        /// the series UIs, the graph and the channel box, and passes the depth converter back to
        /// the unit object before the base disposal.
        /// </summary>
        protected override void Dispose(Boolean a)
        {
            _units.UnitChanged -= Units_UnitChanged;
            _units.PFMEHBMAFGIAPNAJIAJLEMIGOKLCKIDLIAFK(_depthConverter);
            GARRARIX.NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.IPOJNEBIAAECKMJNDJALHEEKNFIEJGBOMGFL -= HostClosing;

            foreach (var item in _seriesUIs)
            {
                item.Activated -= SeriesUI_Activated;
                item.DeleteRequested -= SeriesUI_DeleteRequested;
            }

            _graph.ALOBDDKKMFEKPDJCNBPNHPNCJNGKHPHFHNDC -= Graph_ContextMenuOpening;

            _graph.MouseDown -= Graph_MouseDown;
            _graph.MouseMove -= Graph_MouseMove;
            _graph.MouseUp -= Graph_MouseUp;

            _channelBox.SelectedIndexChanged -= ChannelBox_SelectedIndexChanged;
            _addSeriesButton.Click -= AddSeriesButton_Click;
            
            base.Dispose(a);
        }

        #region ShearWavePointsUI
        /// <summary>
        /// Small panel for one arrival series: type and strike selectors, points and line
        /// checkboxes and a name label, which write straight back to the bound series. Its border
        /// and marker follow its position in the parent panel.
        /// </summary>
        internal class ShearWavePointsUI : Control
        {
            private ComboBox _typeBox;
            private ComboBox _strikeBox;
            private Label _nameLabel;
            private CheckBox _pointsVisible;
            private CheckBox _lineVisible;
            private MenuItem _filteredMenu;
            private ShearWaveArrivalPointCollection _points;

            public event EventHandler Activated;
            public event EventHandler DeleteRequested;

            /// <summary>
            /// Bare constructor used only by DefaultHeight to measure a panel; it fills each box
            /// with one item so the boxes get normal heights.
            /// </summary>
            private ShearWavePointsUI()
            {
                _nameLabel = new Label();

                _typeBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                _typeBox.Items.Add(ArrivalTimeSelectionType.Max);

                _strikeBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                _strikeBox.Items.Add(StrikeDirection.Left);

                _pointsVisible = new CheckBox { Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106162) };
                _lineVisible = new CheckBox { Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106204) };
                _pointsVisible.Size = _pointsVisible.PreferredSize;
                _lineVisible.Size = _lineVisible.PreferredSize;

                Controls.Add(_nameLabel);
                Controls.Add(_typeBox);
                Controls.Add(_strikeBox);
                Controls.Add(_pointsVisible);
                Controls.Add(_lineVisible);
            }

            /// <summary>
            /// Builds the panel for one series. The tests must be non-null, since Any is called on
            /// them to learn which strikes exist. Intersect is offered only when both strikes occur
            /// somewhere, and the strike box lists only the strikes that occur.
            /// </summary>
            public ShearWavePointsUI(ShearWaveArrivalPointCollection points, EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP.ECHJDLHJMEKPEKIELJCKFNNHDECGIPDFKPCO log)
            {
                SuspendLayout();

                var hasLeft = log.Any(x => x.LeftStrike != null);
                var hasRight = log.Any(x => x.RightStrike != null);

                _points = points;
                _nameLabel = new Label();
                _nameLabel.Text = points.Name;
                _nameLabel.Height = _nameLabel.PreferredHeight;
                Controls.Add(_nameLabel);

                _typeBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                _typeBox.Items.Add(ArrivalTimeSelectionType.Max);
                _typeBox.Items.Add(ArrivalTimeSelectionType.Min);
                if (hasLeft && hasRight)
                    _typeBox.Items.Add(ArrivalTimeSelectionType.Intersect);
                // Selection is set before the change handler is attached, so loading the series'
                // current values does not write them back.
                _typeBox.SelectedItem = points.Type;
                _typeBox.SelectedIndexChanged += _typeBox_SelectedIndexChanged;
                Controls.Add(_typeBox);

                _strikeBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                if (hasLeft)
                    _strikeBox.Items.Add(StrikeDirection.Left);
                if (hasRight)
                    _strikeBox.Items.Add(StrikeDirection.Right);
                _strikeBox.SelectedItem = points.StrikeDirection;
                _strikeBox.SelectedIndexChanged += _strikeBox_SelectedIndexChanged;
                Controls.Add(_strikeBox);

                _pointsVisible = new CheckBox { Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106242), Checked = points.ShowPoints };
                _lineVisible = new CheckBox { Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106284), Checked = points.ShowLines };
                _pointsVisible.CheckedChanged += _pointsVisible_CheckedChanged;
                _lineVisible.CheckedChanged += _lineVisible_CheckedChanged;
                Controls.Add(_pointsVisible);
                Controls.Add(_lineVisible);

                // Widths derive from the points checkbox: with a preferred width of 100, the full
                // width is 114, half is 53, the type box gets 61 and the strike box 45, which with
                // the 8 px gap fills 114; the label gets 100.
                var tempSize = _pointsVisible.PreferredSize;
                var fullWidth = tempSize.Width + 14;
                var halfWidth = (fullWidth - 8) / 2;
                _pointsVisible.Size = _pointsVisible.PreferredSize;
                _lineVisible.Size = _lineVisible.PreferredSize;
                _typeBox.Width = halfWidth + 8;
                _strikeBox.Width = halfWidth - 8;
                _nameLabel.Width = fullWidth - 14;

                Size = PreferredSize;

                // Clicks or focus on the panel or any child raise Activated, so pressing anywhere
                // inside selects this series.
                foreach (Control item in Controls)
                {
                    item.Click += SetSelected;
                    item.GotFocus += SetSelected;
                }

                Click += SetSelected;
                GotFocus += SetSelected;

                ContextMenu = new ContextMenu();
                // Delete only raises DeleteRequested; the owner removes the series and later
                // disposes this panel.
                ContextMenu.MenuItems.Add(new MenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106322), (o, e) => DeleteRequested?.Invoke(this, EventArgs.Empty)));
                ContextMenu.MenuItems.Add(new MenuItem(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106352), RenameSeries));

                ResumeLayout();
            }

            /// <summary>
            /// Shows a name prompt and writes the name only on OK; the label is refreshed either
            /// way from the series.
            /// </summary>
            private void RenameSeries(object sender, EventArgs e)
            {
                var diag = NFDDFAPENKMILLOLNLHLIMCBEMHIGKOABKFC.BIFJMAOJBMECBGFLCBMJGLJMIFDKMEPOEDMC.GNDCPFEGDAGMIJCGPHJCBCMNIGNDNONDIHHM(
                    EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106382),
                    EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(106442));
                
                if (diag.CBGCKLCPILKMIECICDPFGOLMMAGHFMJGGKOJ == DialogResult.OK)
                {
                    _points.Name = diag.KBMIABNIMADKJKHGBPCGJNEMMIPOFLOOAFOK;
                }

                _nameLabel.Text = _points.Name;
            }

            private void SetSelected(object sender, EventArgs e)
            {
                Activated?.Invoke(this, EventArgs.Empty);
            }

            private void _lineVisible_CheckedChanged(object sender, EventArgs e)
            {
                _points.ShowLines = _lineVisible.Checked;
            }

            private void _pointsVisible_CheckedChanged(object sender, EventArgs e)
            {
                _points.ShowPoints = _pointsVisible.Checked;
            }

            /// <summary>
            /// Rebinds the panel to another series. _points must be set before the selections
            /// change, because the selection handlers write into _points; the other order would
            /// copy the new series' type and strike into the old one.
            /// </summary>
            public void SetPoints(ShearWaveArrivalPointCollection points)
            {
                SuspendLayout();

                _points = points;
                _nameLabel.Text = points.Name;
                _typeBox.SelectedItem = points.Type;
                _strikeBox.SelectedItem = points.StrikeDirection;

                ResumeLayout();
            }

            /// <summary>
            /// Stores the flag and repaints so the highlight border appears or disappears.
            /// </summary>
            public void SetActivated(bool active)
            {
                _isActive = active;
                Invalidate();
            }

            bool _isActive = false;

            /// <summary>
            /// Position among the parent's controls, which RefreshSeriesUI keeps equal to the
            /// series index; colour and marker shape come from it as they do for the matching
            /// arrival line.
            /// </summary>
            int _index => Parent?.Controls.IndexOf(this) ?? 0;
            Color _color
                => Parent == null 
                    ? Color.Black 
                    : IBAPPCBIJEDNECNKMMEDPLMLCEKCEDPLKENI.SeriesColors[_index % IBAPPCBIJEDNECNKMMEDPLMLCEKCEDPLKENI.SeriesColors.Count];

            /// <summary>
            /// Writes the chosen type into the series and refreshes the label from the series name
            /// after the change.
            /// </summary>
            private void _typeBox_SelectedIndexChanged(object sender, EventArgs e)
            {
                _points.Type = (ArrivalTimeSelectionType)_typeBox.SelectedItem;
                _nameLabel.Text = _points.Name;
            }

            private void _strikeBox_SelectedIndexChanged(object sender, EventArgs e)
            {
                _points.StrikeDirection = (StrikeDirection)_strikeBox.SelectedItem;
                _nameLabel.Text = _points.Name;
            }
            
            /// <summary>
            /// Stacks the label, type row and two checkboxes from the top left with 8 px gaps; the
            /// strike box sits beside the type box.
            /// </summary>
            protected override void OnLayout(LayoutEventArgs levent)
            {
                _nameLabel.Location = new Point(8, 8);
                _typeBox.Location = new Point(_nameLabel.Left, _nameLabel.Bottom + 8);
                _strikeBox.Location = new Point(_typeBox.Right + 8, _typeBox.Top);
                _pointsVisible.Location = new Point(_typeBox.Left, _typeBox.Bottom + 8);
                _lineVisible.Location = new Point(_pointsVisible.Left, _pointsVisible.Bottom + 8);

                base.OnLayout(levent);
            }

            /// <summary>
            /// Draws a thin black border, a thicker dark blue inner border when active, and in the
            /// top right corner the series' marker shape and colour.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                var size = 6;

                e.Graphics.DrawRectangle(Pens.Black,
                    2, 2, Width - 4, Height - 4);

                if (_isActive)
                {
                    using (var col = new Pen(Brushes.DarkBlue, 3))
                    {
                        e.Graphics.DrawRectangle(col,
                            3, 3, Width - 6, Height - 6);
                    }
                }

                using (var path = BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN
                    .OOHGJHKMOGPLNKLAPLKFLEMKNFMLPHAHFOFP((Fennoro.Log.Graph.Rendering.Shapes.ShapeType)(_index % 4), size))
                {
                    using (var mat = new Matrix())
                    {
                        // Moves the shape path to the top-right corner before drawing; the matrix
                        // is disposed once the path has been transformed.
                        mat.Translate(Width - 2 * size - 2, 2 * size + 2);
                        path.Transform(mat);
                    }
                    using (var col = new Pen(_color, 2))
                    {
                        e.Graphics.DrawPath(col, path);
                    }
                }

                base.OnPaint(e);
            }

            /// <summary>
            /// Width is the points checkbox's preferred width plus 30. Height adds the four child
            /// heights to 40 px, which covers the 8 px top margin, three 8 px gaps and 8 px below
            /// the last checkbox.
            /// </summary>
            public override Size GetPreferredSize(Size proposedSize)
            {
                return new Size(
                    _pointsVisible.PreferredSize.Width + 14 + 16,
                    _pointsVisible.Height + _lineVisible.Height + _typeBox.Height + _nameLabel.Height + 40);
            }

            protected override void Dispose(bool disposing)
            {
                _strikeBox.SelectedIndexChanged -= _strikeBox_SelectedIndexChanged;
                _typeBox.SelectedIndexChanged -= _typeBox_SelectedIndexChanged;

                _pointsVisible.CheckedChanged -= _pointsVisible_CheckedChanged;
                _lineVisible.CheckedChanged -= _lineVisible_CheckedChanged;

                foreach (Control item in Controls)
                {
                    item.Click -= SetSelected;
                    item.GotFocus -= SetSelected;
                }

                Click -= SetSelected;
                GotFocus -= SetSelected;

                base.Dispose(disposing);
            }

            /// <summary>
            /// Measured by building and disposing a throwaway panel on each read.
            /// </summary>
            public static int DefaultHeight
            {
                get
                {
                    using (var ui = new ShearWavePointsUI())
                    {
                        return ui.PreferredSize.Height;
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// One trace sample: its index in the channel data, its value and its time from the index /
        /// SampleRate - PretriggerTime formula. The pick methods use index -1 with NaN time to mean
        /// nothing was found.
        /// </summary>
        internal struct Sample
        {
            public int Index;
            public float Value;
            public float Time;
            #region Sample Constructor

            public Sample(int a, float b, float c)
            {
                Index = a;
                Value = b;
                Time = c;
            }

            #endregion Sample Constructor
        }
    }
}
