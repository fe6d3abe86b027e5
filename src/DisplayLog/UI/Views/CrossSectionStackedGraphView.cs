/*
 * Extends the multi-log header with two drop-down lists of graph types (primary and alternate) and
 * two check boxes, Sync Y Axes and Log Scale. Each control's change event is forwarded as its own
 * view event with this view as the sender. Callers fill the lists through the write-only item
 * properties, then read or set the selections by index. Because Windows Forms raises these change
 * events for changes made in code too, setting a selection or a check box also fires the matching
 * view event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Fennoro.Misc.Unity;
using Microsoft.Practices.Unity;

namespace DisplayLog.UI.Views
{
    /// <summary>
    /// The cross-section view: the multi-log header plus the primary and alternate value-type
    /// lists, "Sync Y axes" and "Log scale".
    /// </summary>
    public class CrossSectionStackedGraphView : MultiLogStackedGraphView, Fennoro.PcrDataSal.I_PCR_CrossSection_Graph_View
    {
        /// <summary>
        /// DropDownList style only lets the user pick from the items, never type text.
        /// </summary>
        private readonly ComboBox priBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly ComboBox altBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly CheckBox syncBox = new CheckBox { AutoSize = true, Text = "Sync Y Axes" };
        private readonly CheckBox logBox = new CheckBox { AutoSize = true, Text = "Log Scale" };

        public event EventHandler SelectedPriGraphTypeIndexChanged;

        public event EventHandler SelectedAltGraphTypeIndexChanged;

        public event EventHandler SyncCheckedChanged;

        public event EventHandler LogCheckedChanged;

        [UnityConfigurer]
        public static new void Configure(IUnityContainer container)
        {
            // The new modifier hides the base class's static Configure. This one registers the
            // view for the cross-section view interface.
            container.RegisterType<Fennoro.PcrDataSal.I_PCR_CrossSection_Graph_View, CrossSectionStackedGraphView>();
        }

        public CrossSectionStackedGraphView()
        {
            // The handlers read the event field when the control fires, so subscribers added after
            // construction are still reached.
            priBox.SelectedIndexChanged += (s, e) => Raise(SelectedPriGraphTypeIndexChanged);
            altBox.SelectedIndexChanged += (s, e) => Raise(SelectedAltGraphTypeIndexChanged);
            syncBox.CheckedChanged += (s, e) => Raise(SyncCheckedChanged);
            logBox.CheckedChanged += (s, e) => Raise(LogCheckedChanged);
            // The controls go into the base class's header panel, after the controls it already
            // holds.
            Header.Controls.AddRange(new Control[] { priBox, altBox, syncBox, logBox });
        }

        private void Raise(EventHandler handler)
        {
            // No subscriber means nothing to call.
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public IEnumerable<string> PriGraphTypes
        {
            set { Fill(priBox, value); }
        }

        public IEnumerable<string> AltGraphTypes
        {
            set { Fill(altBox, value); }
        }

        private static void Fill(ComboBox box, IEnumerable<string> items)
        {
            // BeginUpdate and EndUpdate keep the list from redrawing for each added item.
            box.BeginUpdate();
            box.Items.Clear();
            // A null sequence clears the list.
            box.Items.AddRange((items ?? Enumerable.Empty<string>()).Cast<object>().ToArray());
            box.EndUpdate();
        }

        public int SelectedPriGraphTypeIndex
        {
            get { return priBox.SelectedIndex; }
            // An index past the end selects nothing. For example, 5 with three items gives -1.
            // ComboBox still rejects values below -1 with ArgumentOutOfRangeException.
            set { priBox.SelectedIndex = value < priBox.Items.Count ? value : -1; }
        }

        public int SelectedAltGraphTypeIndex
        {
            get { return altBox.SelectedIndex; }
            set { altBox.SelectedIndex = value < altBox.Items.Count ? value : -1; }
        }

        public bool SyncChecked
        {
            get { return syncBox.Checked; }
            // Assigning a different value raises CheckedChanged and so SyncCheckedChanged.
            set { syncBox.Checked = value; }
        }

        public bool LogChecked
        {
            // Read-only here; only the user or LogCheckedChanged subscribers see changes to it.
            get { return logBox.Checked; }
        }
    }
}
