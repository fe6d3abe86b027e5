/*
 * Shows a graph that compares several cases and keeps its two combo boxes in step with the
 * settings stored in Log.MultiCaseGraph. The constructor first copies the stored depth index and
 * value type into the combo boxes. Only after that does it subscribe the change handlers, so this
 * startup assignment is not written back. Later, a value-type change is applied at once, while a
 * depth change is queued through UiInvoker.BeginInvoke. Both handlers ignore a selection that is
 * out of range.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Fennoro.Apps;
using Microsoft.Practices.Unity;
using Fennoro;
using Fennoro.Apps.DisplayLog;

namespace Fennoro.Apps.HptDissipation
{
    public class MultiCaseMainForm : MultiCaseGraphForm
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private MultiCaseMainForm() : base(null)
        {
            HlosResources.Resources.SetCulture();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MultiCaseMainForm(IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.DCJEPLLHGDADIMALBGOIBKCDNEAILDOIEBAC a) : base(a)
        {
            HlosResources.Resources.SetCulture();

            Tag = "Перегрев&нагрев меди и изоляции в сравнении";

            // Selecting the stored depth before the handlers are attached means no deferred
            // Depth_Changed call gets queued during construction.
            DepthComboBox.SelectedIndex = Log.MultiCaseGraph.DepthInd;

            Log.MultiCaseGraph.AttachToGraph(LineGraph);

            // If the stored value type is missing from GraphValueTypeList, IndexOf yields -1,
            // which leaves the combo box with no selection.
            ValueTypeComboBox.SelectedIndex = GraphValueTypeList.IndexOf(Log.MultiCaseGraph.ValueType);

            ValueTypeComboBox.SelectedIndexChanged += ValueTypeComboBox_SelectedIndexChanged;
            DepthComboBox.SelectedIndexChanged += DepthComboBox_SelectedIndexChanged;

            UpdateGraph(false);
        }//MultiCaseMainForm

        [MethodImpl(MethodImplOptions.NoInlining)]
        void DepthComboBox_SelectedIndexChanged(object a, EventArgs b)
        {
            Action action = Depth_Changed;

            UiInvoker.BeginInvoke(action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ValueTypeComboBox_SelectedIndexChanged(object a, EventArgs b)
        {
            // A cleared selection (-1) or an index past the list leaves the stored value type
            // unchanged.
            if ((ValueTypeComboBox.SelectedIndex < 0) ||
                (ValueTypeComboBox.SelectedIndex >= GraphValueTypeList.Count))
            {
                return;
            }
            else
            {
                Log.MultiCaseGraph.ValueType = GraphValueTypeList[ValueTypeComboBox.SelectedIndex];
            }
        }//ValueTypeComboBox_SelectedIndexChanged

        public override PrintType PrintType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PrintType.HptDissipationMultiCase;
            }
        }//PrintType

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Depth_Changed()
        {
            // The depth index is checked against Log.Cases.Count rather than the combo box item
            // count, so it must name an existing case.
            if ((DepthComboBox.SelectedIndex < 0) ||
                (DepthComboBox.SelectedIndex >= Log.Cases.Count))
            {
                return;
            }
            else
            {
                Log.MultiCaseGraph.DepthInd = DepthComboBox.SelectedIndex;
            }
        }//Depth_Changed


    }//class MultiCaseMainForm
}//namespace Fennoro.Apps.HptDissipation
