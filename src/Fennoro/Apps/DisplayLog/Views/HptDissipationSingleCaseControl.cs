using Fennoro.Apps.DisplayLog;
using Fennoro.Apps.DisplayLog.Hpt;
using Fennoro.Apps.DisplayLog.ValueTypes;
using Fennoro.Components.Graphing;
using Fennoro.Log.Data;
using Microsoft.Practices.Unity;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Fennoro.Apps.DisplayLog.Views
{
    /// <summary>
    /// Graph of one dissipation case. Static water level (SWL) points can be marked only while
    /// pressure is shown as the main or the secondary curve.
    /// </summary>
    public class HptDissipationSingleCaseControl : HptDissipationGraphControlBase
    {
        private readonly DataValueType
            SwlValueType;

        /// <summary>
        /// Builds the control with no log. Only the SWL value type is resolved.
        /// </summary>
        private HptDissipationSingleCaseControl() : base(null)
        {
            SwlValueType = ContainerProvider.GetContainer().Resolve<IDataValueTypeProvider>()
                .GetValueTypes()[ColumnType.HptPressure];
        }
        public HptDissipationSingleCaseControl(
            HptDissipationLog
                log) : base(log)
        {
            SwlValueType = ContainerProvider.GetContainer().Resolve<IDataValueTypeProvider>()
                .GetValueTypes()[ColumnType.HptPressure];
            Tag = Localization.GetString(26736);
            Log.SingleCaseGraph.AttachToGraph(Graph);
            ComboBox_Dissipation_Value.SelectedIndex =
                ComboBoxDissipationValueType_GetItems().IndexOf(Log.SingleCaseGraph.ValueType);

            ComboBox_Depth.SelectedIndex = Log.SingleCaseGraph.DepthInd;
            // CaseInd is zero-based and the spinner is one-based, so CaseInd 0 shows as 1.
            NumericUpDown_Case.Value = Log.SingleCaseGraph.CaseInd + 1;
            // Enabled only when pressure is on either curve and the current case already has an
            // SWL point (index 0 or above). This same test is rerun after every change of value,
            // secondary curve, depth or case.
            CheckBox_AddSwlPoint.Enabled =
                (Log.SingleCaseGraph.ValueType == SwlValueType || Log.SingleCaseGraph.AltValueType == SwlValueType) &&
                Log.Cases[ComboBox_Depth.SelectedIndex][Log.SingleCaseGraph.CaseInd]
                    .SwlPointIndex >= 0;

            // Handlers are attached after the initial selections are set, so those assignments do
            // not run them.
            Graph.ContextMenuRequested += Graph_ContextMenuRequested;
            ComboBox_Dissipation_Value.SelectedIndexChanged +=
                ComboBox_Dissipation_Value_SelectedIndexChanged;
            CheckBox_AddSwlPoint.CheckedChanged += CheckBoxAddSwlPoint_CheckedChanged;
            ComboBox_Depth.SelectedIndexChanged += ComboBox_Depth_SelectedIndexChanged;
            NumericUpDown_Case.ValueChanged += NumericUpDown_Case_ValueChanged;

            InitializeData(true);
        }

        private void CheckBoxAddSwlPoint_CheckedChanged(object sender, EventArgs e)
        {
            Graph.AnnotationsVisible = !CheckBox_AddSwlPoint.Checked;
        }

        private void Graph_ContextMenuRequested(object sender, EventArgs e)
        {
            var cpo = Graph.ContextMenuObject;
            var tsis = Graph.ContextMenuItems;
            var l = Log.Cases[ComboBox_Depth.SelectedIndex][(int)NumericUpDown_Case.Value - 1];
            tsis.Clear();
            ToolStripMenuItem mi;
            if (cpo.Type == GraphContextType.GraphLine)
            {
                mi = new ToolStripMenuItem(Localization.GetString(26762), null, DissipationGraphLabel_Click);
                int i = Graph.GraphLines.IndexOf(cpo.GraphLine);
                if ((i == 0 && SwlValueType == Log.SingleCaseGraph.ValueType) ||
                    (1 == i && SwlValueType == Log.SingleCaseGraph.AltValueType))
                {
                    var doc = ((HptDissipationForm)Parent).Doc;
                    // The SWL document is read only if it has already been created. Otherwise the
                    // count stays 0.
                    var sd = doc.HptSwlDocCreated ? doc.HptSwlDoc : null;
                    int swlc = 0;
                    if (sd != null)
                    {
                        foreach (var log in sd.Logs)
                        {
                            if (log.SwlPointsCount > 0)
                                swlc++;
                        }
                    }
                    // Allowed while fewer than 10 logs in the SWL document have points. It is also
                    // allowed when this log already has points. For example, with 10 logs holding
                    // points and none in this log, the item is disabled.
                    mi.Enabled = swlc < 10 || (Log.SwlPointsCount > 0);
                }
                else
                {
                    mi.Enabled = false;
                }

                tsis.Add(mi);
            }

            mi = new ToolStripMenuItem(Localization.GetString(26866), null, DissipationGraphMarker_Click)
                {Enabled = (l.SwlPointIndex >= 0)};
            tsis.Add(mi);
            mi = new ToolStripMenuItem(Localization.GetString(26962), null, LoadDataMenuItem_Click);
            tsis.Add(mi);
            mi = new ToolStripMenuItem(Localization.GetString(27026), null, SaveDataMenuItem_Click);
            tsis.Add(mi);

            mi = new ToolStripMenuItem(Localization.GetString(27090));
            {
                ToolStripMenuItem mi1 = new ToolStripMenuItem(Localization.GetString(27122), null,
                                                              SecondaryDissipationMenuItem_Click)
                    {Tag = ColumnType.None, Checked = Log.SingleCaseGraph.AltValueType == null};
                mi.DropDownItems.Add(mi1);
                foreach (DataValueType t in ComboBoxDissipationValueType_GetItems())
                {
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

            if (item.Tag is ColumnType)
                Log.SingleCaseGraph.AltValueType = null;
            else if (item.Tag is DataValueType)
                Log.SingleCaseGraph.AltValueType = (DataValueType) item.Tag;
            else
                return;
            // Changing the secondary curve can add or remove pressure from the graph.
            CheckBox_AddSwlPoint.Enabled =
                (Log.SingleCaseGraph.ValueType == SwlValueType || Log.SingleCaseGraph.AltValueType == SwlValueType) &&
                Log.Cases[ComboBox_Depth.SelectedIndex][(int)NumericUpDown_Case.Value - 1]
                    .SwlPointIndex >= 0;
        }

        /// <summary>
        /// Restores the SWL point of every case at every depth, not just the one shown.
        /// </summary>
        public void GraphUpdate()
        {
            foreach (var cases in Log.Cases)
                foreach (HptDissipationCase aCase in cases)
                    aCase.SwlPoint_RestoreFromMemory();
        }

        private void DissipationGraphLabel_Click(object sender, EventArgs e)
        {
            var cpo = Graph.ContextMenuObject;
            if (cpo.Type != GraphContextType.GraphLine)
                return;
            // The X of the clicked point is taken as the dissipation value for the new SWL point.
            PointF dissp = (PointF) cpo.Data;

            LabelClicked_SingleCase(ComboBox_Depth.SelectedIndex, (int) NumericUpDown_Case.Value - 1,
                dissp.X);
            // Unchecking makes the graph annotations visible again (see
            // CheckBoxAddSwlPoint_CheckedChanged). The case now has a point, so the box is
            // enabled.
            CheckBox_AddSwlPoint.Checked = false;
            CheckBox_AddSwlPoint.Enabled = true;
        }

        private void LabelClicked_SingleCase(int depthIndex, int caseIndex, float dissipation)
        {
            var l = Log.Cases[depthIndex][caseIndex];
            l.Insert_SwlPoint_InMemory(dissipation); // insert new SwlPoint in memory
            l.Graph_MakeSwlPoint_FromMostRecent(new Point(depthIndex, caseIndex));
            ((LogForm) Parent).Doc.HptSwlDoc.AddLog(Log);
            var loglist = ((HptDissipationForm) Parent).Doc.HptSwlDoc.GetForm();
            loglist.Show();
            loglist.Focus();
        }

        private void DissipationGraphMarker_Click(object sender, EventArgs e)
        {
            var l = Log.Cases[ComboBox_Depth.SelectedIndex][(int) NumericUpDown_Case.Value - 1];
            l.SwlPoint_RestoreFromMemory(); // restore previously loaded SwlPoint
            CheckBox_AddSwlPoint.Enabled = false;
            var loglist = ((HptDissipationForm) Parent).Doc.HptSwlDoc.GetForm();
            loglist.Show();
            loglist.Focus();
        }

        private void NumericUpDown_Case_ValueChanged(object sender, EventArgs e)
        {
            CaseChangeGuard.Invoke(NumericUpDown_Case_ValueChanged_NonReentrant);
        }

        private void ComboBox_Depth_SelectedIndexChanged(object sender, EventArgs e)
        {
            DepthChangeGuard.Invoke(ComboBox_Depth_SelectedIndexChanged_NonReentrant);
        }

        private void ComboBox_Dissipation_Value_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected.
            if (ComboBox_Dissipation_Value.SelectedIndex < 0 ||
                ComboBox_Dissipation_Value.SelectedIndex >= ComboBoxDissipationValueType_GetItems().Count)
                return;
            Log.SingleCaseGraph.ValueType =
                ComboBoxDissipationValueType_GetItems()[ComboBox_Dissipation_Value.SelectedIndex];
            // A secondary curve equal to the new main value is dropped.
            if (Log.SingleCaseGraph.ValueType == Log.SingleCaseGraph.AltValueType)
                Log.SingleCaseGraph.AltValueType = null;
            CheckBox_AddSwlPoint.Enabled =
                (Log.SingleCaseGraph.ValueType == SwlValueType || Log.SingleCaseGraph.AltValueType == SwlValueType) &&
                Log.Cases[ComboBox_Depth.SelectedIndex][(int)NumericUpDown_Case.Value - 1]
                    .SwlPointIndex >= 0;
        }

        public override PrintType PrintType => PrintType.HptDissipationSingleCase;

        private void LoadDataMenuItem_Click(object sender, EventArgs e)
        {
            Log.LoadSwlData(false, true);
        }

        private void SaveDataMenuItem_Click(object sender, EventArgs e)
        {
            Log.SaveSwlData(false);
        }

        private void NumericUpDown_Case_ValueChanged_NonReentrant()
        {
            var ci = (int) NumericUpDown_Case.Value - 1;
            // Ignores a case of 0 and a depth or case outside the log's lists.
            if (ci < 0 || ComboBox_Depth.SelectedIndex < 0 ||
                ComboBox_Depth.SelectedIndex >= Log.Cases.Count ||
                ci >= Log.Cases[ComboBox_Depth.SelectedIndex].Count)
                return;
            Log.SingleCaseGraph.SetCase(ComboBox_Depth.SelectedIndex, ci);

            CheckBox_AddSwlPoint.Enabled =
                (Log.SingleCaseGraph.ValueType == SwlValueType || Log.SingleCaseGraph.AltValueType == SwlValueType) &&
                Log.Cases[ComboBox_Depth.SelectedIndex][ci]
                    .SwlPointIndex >= 0;
        }

        private void ComboBox_Depth_SelectedIndexChanged_NonReentrant()
        {
            if (ComboBox_Depth.SelectedIndex < 0 ||
                ComboBox_Depth.SelectedIndex >= Log.Cases.Count)
                return;
            // Runs through the same guard that the case spinner's handler uses.
            CaseChangeGuard.InvokeSuppressed(ComboBox_Depth_SelectedIndexChanged_NonReentrant_Delayed);
        }

        private void ComboBox_Depth_SelectedIndexChanged_NonReentrant_Delayed()
        {
            // Reset to the first case before Maximum is lowered, so the new maximum never clamps
            // the old value.
            NumericUpDown_Case.Value = 1;
            NumericUpDown_Case.Maximum = Log.Cases[ComboBox_Depth.SelectedIndex].Count;
            // Case 0 matches spinner value 1.
            Log.SingleCaseGraph.SetCase(ComboBox_Depth.SelectedIndex, 0);
            CheckBox_AddSwlPoint.Enabled =
                (Log.SingleCaseGraph.ValueType == SwlValueType || Log.SingleCaseGraph.AltValueType == SwlValueType) &&
                Log.Cases[ComboBox_Depth.SelectedIndex][(int)NumericUpDown_Case.Value - 1]
                    .SwlPointIndex >= 0;
        }
    }
}
