/*
 * Shows one case of an HPT dissipation log as a line graph, with a value-type combo box
 * (CaseList), a depth list, a one-based case spinner (TimeList) and a checkbox (SeperateLabels)
 * that hides graph annotations. The constructor copies the log's SingleCaseGraph selection into
 * these controls and only then wires their events, so each later user change is written back into
 * SingleCaseGraph. The graph's context menu is rebuilt on each request from the current depth,
 * case and value types. Several handlers repeat one rule for whether SeperateLabels may be used.
 */
using Fennoro.Apps.DisplayLog;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using Microsoft.Practices.Unity;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro.Apps.DisplayLog.Views
{
    using HptDissipationGraphControlBase = GARRARIX.SingleCasePlotControl;
    using HptDissipationForm = GARRARIX.HOMGLEIOHKIPBHOAMHFBBBENKOJANHIBHGCF;
    using LogForm = GARRARIX.LDHCDKJOJBGKCGAMAJGDINPGEOCJCDBHAOAJ;
    using HptDissipationLog = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC;
    using HptDissipationCase = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.KAHMHMAGIGCHLIALJCANIPGBAJPNEPBKKMGI;
    using DataValueType = DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
    using IDataValueTypeProvider = DRARENEX.DEHBCOCNJINCGNAKKGHKKOAENOECCIFPBGJB;
    using ContainerProvider = GARRARIX.Program;
    using Localization = global::Localization.StringTable;

    public class HptDissipationSingleCaseControl : HptDissipationGraphControlBase
    {
        /// <summary>
        /// Value type looked up under ColumnType.Hpt and resolved in both constructors; the
        /// line-label menu item and the SeperateLabels rule compare the primary and secondary value
        /// types against it.
        /// </summary>
        private readonly DataValueType
            SwlValueType;

        private HptDissipationSingleCaseControl() : base(null)
        {
            SwlValueType = ContainerProvider.GetContainer().Resolve<IDataValueTypeProvider>()
                .CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Hpt];
        }
        public HptDissipationSingleCaseControl(
            HptDissipationLog
                log) : base(log)
        {
            SwlValueType = ContainerProvider.GetContainer().Resolve<IDataValueTypeProvider>()
                .CFPMDLDHBNOHNGCKNFGKFDBDNJLJEEHHODIG()[ColumnType.Hpt];
            // Handlers are wired only after the initial selections below are set, so setting
            // SelectedIndex and Value here does not run them.
            Tag = Localization.GetString(26736);
            Log.SingleCaseGraph.AttachToGraph(LineGraph);
            // IndexOf returns -1 when the graph's value type is not in YValueTypes, which leaves
            // the combo box with no selection.
            CaseList.SelectedIndex =
                YValueTypes.IndexOf(Log.SingleCaseGraph.ValueType);

            DepthList.SelectedIndex = Log.SingleCaseGraph.DepthInd;
            // TimeList is one-based while CaseInd is zero-based, e.g. CaseInd 2 shows as 3.
            TimeList.Value = Log.SingleCaseGraph.CaseInd + 1;
            // SeperateLabels is usable only when the primary or secondary type is the Hpt type and
            // the shown case has SwlPointIndex of zero or more; the same test is repeated in the
            // handlers below.
            SeperateLabels.Enabled =
                (Log.SingleCaseGraph.ValueType == SwlValueType || Log.SingleCaseGraph.AltValueType == SwlValueType) &&
                Log.Cases[DepthList.SelectedIndex][Log.SingleCaseGraph.CaseInd]
                    .SwlPointIndex >= 0;

            Graph.ALOBDDKKMFEKPDJCNBPNHPNCJNGKHPHFHNDC += Graph_ContextMenuRequested;
            CaseList.SelectedIndexChanged +=
                ComboBox_Dissipation_Value_SelectedIndexChanged;
            SeperateLabels.CheckedChanged += CheckBoxAddSwlPoint_CheckedChanged;
            DepthList.SelectedIndexChanged += ComboBox_Depth_SelectedIndexChanged;
            TimeList.ValueChanged += NumericUpDown_Case_ValueChanged;

            DetailsVisible = true;
        }

        private void CheckBoxAddSwlPoint_CheckedChanged(object sender, EventArgs e)
        {
            // A checked box hides annotations and an unchecked one shows them.
            Graph.AnnotationsVisible = !SeperateLabels.Checked;
        }

        private void Graph_ContextMenuRequested(object sender, EventArgs e)
        {
            // The menu items are cleared and rebuilt on each request, so their Enabled and Checked
            // states always reflect the current depth, case and value types.
            var cpo = Graph.DJPBINBPDDDACIJMDEOIDLPCCAHADFFJMELM;
            var tsis = Graph.MGCOCGLEMPIBGPJEPPEECLIOODKEINFMKAEO();
            var l = Log.Cases[DepthList.SelectedIndex][(int)TimeList.Value - 1];
            tsis.Clear();
            ToolStripMenuItem mi;
            // The line-label item appears only when the click hit a graph line.
            if (cpo.Type == GraphContextType.GraphLine)
            {
                mi = new ToolStripMenuItem(Localization.GetString(26762), null, DissipationGraphLabel_Click);
                int i = Graph.GraphLines.IndexOf(cpo.GetLine());
                // The first graph line is taken to plot ValueType and the second AltValueType, so
                // the item is usable only when the clicked line is the one plotting the Hpt type.
                if ((i == 0 && SwlValueType == Log.SingleCaseGraph.ValueType) ||
                    (1 == i && SwlValueType == Log.SingleCaseGraph.AltValueType))
                {
                    var doc = ((HptDissipationForm)Parent).Doc;
                    var sd = doc.HptSwlDocCreated ? doc.HptSwlDoc : null;
                    // Counts logs in the SWL document that already hold SwlPoints; the count stays
                    // 0 when that document has not been created.
                    int swlc = 0;
                    if (sd != null)
                    {
                        foreach (var log in sd.Logs)
                        {
                            if (log.SwlPointsCount > 0)
                                swlc++;
                        }
                    }
                    // Allowed while fewer than 10 logs have points, or always for a log that
                    // already has one; e.g. with 10 logs holding points and this log holding none,
                    // the item is disabled.
                    mi.Enabled = swlc < 10 || (Log.SwlPointsCount > 0);
                }
                else
                {
                    mi.Enabled = false;
                }

                tsis.Add(mi);
            }

            // Restoring a point needs the shown case to have SwlPointIndex of zero or more.
            mi = new ToolStripMenuItem(Localization.GetString(26866), null, DissipationGraphMarker_Click)
                {Enabled = (l.SwlPointIndex >= 0)};
            tsis.Add(mi);
            mi = new ToolStripMenuItem(Localization.GetString(26962), null, LoadDataMenuItem_Click);
            tsis.Add(mi);
            mi = new ToolStripMenuItem(Localization.GetString(27026), null, SaveDataMenuItem_Click);
            tsis.Add(mi);

            mi = new ToolStripMenuItem(Localization.GetString(27090));
            {
                // The first sub-item, tagged ColumnType.None, clears the secondary type and is
                // checked when none is set.
                ToolStripMenuItem mi1 = new ToolStripMenuItem(Localization.GetString(27122), null,
                                                              SecondaryDissipationMenuItem_Click)
                    {Tag = ColumnType.None, Checked = Log.SingleCaseGraph.AltValueType == null};
                mi.DropDownItems.Add(mi1);
                foreach (DataValueType t in YValueTypes)
                {
                    // Each type is tagged with itself; the type already plotted as primary is
                    // disabled so it cannot also be chosen as secondary.
                    mi1 = new ToolStripMenuItem(t.Name, null, SecondaryDissipationMenuItem_Click)
                        {
                            Tag = t, Checked = t == Log.SingleCaseGraph.AltValueType,
                            Enabled = t != Log.SingleCaseGraph.ValueType
                        };
                    mi.DropDownItems.Add(mi1);
                }

                tsis.Add(mi);
            }
        }

        private void SecondaryDissipationMenuItem_Click(object sender, EventArgs e)
        {
            var item = sender as ToolStripMenuItem;
            if (item == null)
                return;

            // The tag's runtime type picks the action: a ColumnType tag clears AltValueType, a
            // DataValueType tag sets it, and any other tag changes nothing.
            if (item.Tag is ColumnType)
                Log.SingleCaseGraph.AltValueType = null;
            else if (item.Tag is DataValueType)
                Log.SingleCaseGraph.AltValueType = (DataValueType) item.Tag;
            else
                return;
            SeperateLabels.Enabled =
                (Log.SingleCaseGraph.ValueType == SwlValueType || Log.SingleCaseGraph.AltValueType == SwlValueType) &&
                Log.Cases[DepthList.SelectedIndex][(int)TimeList.Value - 1]
                    .SwlPointIndex >= 0;
        }

        public void GraphUpdate()
        {
            // Log.Cases is indexed by depth, then by case; the per-case method is called for every
            // case at every depth.
            foreach (var cases in Log.Cases)
                foreach (HptDissipationCase aCase in cases)
                    aCase.JMFOCOBGLGHMCKHLLEDBMEEHFIGKNAOKPKOD();
        }

        private void DissipationGraphLabel_Click(object sender, EventArgs e)
        {
            var cpo = Graph.DJPBINBPDDDACIJMDEOIDLPCCAHADFFJMELM;
            if (cpo.Type != GraphContextType.GraphLine)
                return;
            // Only the X coordinate of the clicked point is passed on, as the dissipation value.
            PointF dissp = (PointF) cpo.Value;

            LabelClicked_SingleCase(DepthList.SelectedIndex, (int) TimeList.Value - 1,
                dissp.X);
            // Unchecking runs CheckBoxAddSwlPoint_CheckedChanged, which makes annotations visible
            // again, and enabling the box lets them be hidden once more.
            SeperateLabels.Checked = false;
            SeperateLabels.Enabled = true;
        }

        private void LabelClicked_SingleCase(int depthIndex, int caseIndex, float dissipation)
        {
            // The case is looked up by the given depth and zero-based case index, and the same
            // pair is passed to it as a Point.
            var l = Log.Cases[depthIndex][caseIndex];
            l.KFAIKNHEMGICCGPFNJIHDLJLCAIHPHPFAHLN(dissipation); // insert new SwlPoint in memory
            l.IGDOABHFCACCJODMJJOKMFELPLLEMIDGKCJD(new Point(depthIndex, caseIndex));
            ((LogForm) Parent).Doc.HptSwlDoc.AddLog(Log);
            // After the log is added to HptSwlDoc, that document's form is shown and focused.
            var loglist = ((HptDissipationForm) Parent).Doc.HptSwlDoc.GetForm();
            loglist.Show();
            loglist.Focus();
        }

        private void DissipationGraphMarker_Click(object sender, EventArgs e)
        {
            var l = Log.Cases[DepthList.SelectedIndex][(int) TimeList.Value - 1];
            l.JMFOCOBGLGHMCKHLLEDBMEEHFIGKNAOKPKOD(); // restore previously loaded SwlPoint
            // Disabled right after the restore call, without rechecking SwlPointIndex.
            SeperateLabels.Enabled = false;
            var loglist = ((HptDissipationForm) Parent).Doc.HptSwlDoc.GetForm();
            loglist.Show();
            loglist.Focus();
        }

        private void NumericUpDown_Case_ValueChanged(object sender, EventArgs e)
        {
            // The update runs through _CaseNotifier rather than directly.
            _CaseNotifier.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(NumericUpDown_Case_ValueChanged_NonReentrant);
        }

        private void ComboBox_Depth_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The depth change goes through _DepthNotifier and, once validated, is passed on to
            // _CaseNotifier.
            _DepthNotifier.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(ComboBox_Depth_SelectedIndexChanged_NonReentrant);
        }

        private void ComboBox_Dissipation_Value_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against -1 (no selection) and indexes past the end of YValueTypes.
            if (CaseList.SelectedIndex < 0 ||
                CaseList.SelectedIndex >= YValueTypes.Count)
                return;
            Log.SingleCaseGraph.ValueType =
                YValueTypes[CaseList.SelectedIndex];
            // When the new primary type equals the secondary one, the secondary is cleared so the
            // same type is not set as both.
            if (Log.SingleCaseGraph.ValueType == Log.SingleCaseGraph.AltValueType)
                Log.SingleCaseGraph.AltValueType = null;
            SeperateLabels.Enabled =
                (Log.SingleCaseGraph.ValueType == SwlValueType || Log.SingleCaseGraph.AltValueType == SwlValueType) &&
                Log.Cases[DepthList.SelectedIndex][(int)TimeList.Value - 1]
                    .SwlPointIndex >= 0;
        }

        /// <summary>
        /// Identifies this view's print layout.
        /// </summary>
        public override PrintType PrintType => PrintType.HptDissipationSingleCase;

        private void LoadDataMenuItem_Click(object sender, EventArgs e)
        {
            // Both SWL data calls act on the whole log, not just the shown case.
            Log.LoadSwlData(false, true);
        }

        private void SaveDataMenuItem_Click(object sender, EventArgs e)
        {
            Log.SaveSwlData(false);
        }

        private void NumericUpDown_Case_ValueChanged_NonReentrant()
        {
            // Converts the one-based spinner value to a case index; e.g. Value 1 gives ci 0.
            var ci = (int) TimeList.Value - 1;
            // Returns early when the depth or case index is outside Log.Cases, so SetCase only
            // gets valid indices.
            if (ci < 0 || DepthList.SelectedIndex < 0 ||
                DepthList.SelectedIndex >= Log.Cases.Count ||
                ci >= Log.Cases[DepthList.SelectedIndex].Count)
                return;
            Log.SingleCaseGraph.SetCase(DepthList.SelectedIndex, ci);

            SeperateLabels.Enabled =
                (Log.SingleCaseGraph.ValueType == SwlValueType || Log.SingleCaseGraph.AltValueType == SwlValueType) &&
                Log.Cases[DepthList.SelectedIndex][ci]
                    .SwlPointIndex >= 0;
        }

        private void ComboBox_Depth_SelectedIndexChanged_NonReentrant()
        {
            if (DepthList.SelectedIndex < 0 ||
                DepthList.SelectedIndex >= Log.Cases.Count)
                return;
            // Queued through _CaseNotifier, the same object the case handler uses, instead of
            // running the reset here.
            _CaseNotifier.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(ComboBox_Depth_SelectedIndexChanged_NonReentrant_Delayed);
        }

        private void ComboBox_Depth_SelectedIndexChanged_NonReentrant_Delayed()
        {
            // Selects the first case, limits the spinner to the number of cases at the new depth,
            // and points the graph at case 0 to match Value 1.
            TimeList.Value = 1;
            TimeList.Maximum = Log.Cases[DepthList.SelectedIndex].Count;
            Log.SingleCaseGraph.SetCase(DepthList.SelectedIndex, 0);
            SeperateLabels.Enabled =
                (Log.SingleCaseGraph.ValueType == SwlValueType || Log.SingleCaseGraph.AltValueType == SwlValueType) &&
                Log.Cases[DepthList.SelectedIndex][(int)TimeList.Value - 1]
                    .SwlPointIndex >= 0;
        }
    }
}
