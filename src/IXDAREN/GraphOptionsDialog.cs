/*
 * Builds a fixed-size modal dialog for picking a graph type plus a primary and an alternate value
 * type, each from a read-only drop-down list. Callers fill the lists through the item properties,
 * and each setter then calls PerformLayout. OnLayout measures the items, gives the three lists one
 * shared width and stacks the controls vertically, hiding the graph type row when there is at most
 * one choice. Show centres the form on the primary monitor and returns true only if the dialog
 * closes with OK; the selected indexes and SelectedGraphType are then read back.
 */
using System.Windows.Forms;
using Fennoro.Mvp;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA;

namespace IXDAREN
{
    public class GraphOptionsDialog : Form, FGECHINCAJOLPACLKCAILMLHKLAODEGJMEIN
    {
        public GraphOptionsDialog()
        {
            graphTypeLabel = new Label { Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(83142) };
            graphTypeComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(83168) };

            primaryValueTypeLabel = new Label { Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(83186) };
            primaryValueTypeComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

            alternateValueTypeLabel = new Label { Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(83220) };
            alternateValueTypeComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

            okButton = new Button { Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(83258), DialogResult = DialogResult.OK };
            cancelButton = new Button
            {
                Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(83266),
                DialogResult = DialogResult.Cancel
            };

            // OK takes Cancel's preferred size so the two buttons match; OnLayout counts twice the
            // OK width plus padding when it picks the dialog width.
            cancelButton.Size = cancelButton.PreferredSize;
            okButton.Size = cancelButton.Size;

            // Labels start at their preferred size so that OnLayout's width calculation reflects
            // their text.
            primaryValueTypeLabel.Size = primaryValueTypeLabel.PreferredSize;
            alternateValueTypeLabel.Size = alternateValueTypeLabel.PreferredSize;
            graphTypeLabel.Size = graphTypeLabel.PreferredSize;

            primaryValueTypeComboBox.Height = primaryValueTypeComboBox.PreferredHeight;
            alternateValueTypeComboBox.Height = alternateValueTypeComboBox.PreferredHeight;
            graphTypeComboBox.Height = graphTypeComboBox.PreferredHeight;

            // The buttons' DialogResult values close ShowDialog, and these two lines make Enter
            // act as OK and Esc act as Cancel.
            AcceptButton = okButton;
            CancelButton = cancelButton;

            // The value type lists are enabled only while the selected graph type is Standard.
            // This handler also runs when the GraphTypes setter selects index 0.
            graphTypeComboBox.SelectedIndexChanged +=
                delegate
                {
                    primaryValueTypeComboBox.Enabled =
                        alternateValueTypeComboBox.Enabled =
                            SelectedGraphType == GraphType.Standard;
                };

            // ResumeLayout(false) applies the suspended changes without forcing a layout pass
            // immediately.
            SuspendLayout();
            Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(83282);
            MinimizeBox = false;
            MaximizeBox = false;
            SizeGripStyle = SizeGripStyle.Hide;
            ShowInTaskbar = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Controls.AddRange(
                new Control[]
                {
                    primaryValueTypeLabel,
                    primaryValueTypeComboBox,
                    alternateValueTypeLabel,
                    alternateValueTypeComboBox,
                    cancelButton,
                    okButton,
                    graphTypeLabel,
                    graphTypeComboBox
                }
            );
            ResumeLayout(false);
        }

        /// <summary>
        /// The form is centred by hand, for example a 300x200 form on a 1920x1080 screen lands at
        /// (810, 440), and the method returns true only for OK.
        /// </summary>
        bool FGECHINCAJOLPACLKCAILMLHKLAODEGJMEIN.Show()
        {
            var screenSize = SystemInformation.PrimaryMonitorSize;
            Location = new Point
                ((screenSize.Width - Width) / 2,
                 (screenSize.Height - Height) / 2);

            return ShowDialog() == DialogResult.OK;
        }

        public IEnumerable<string> PrimaryValueTypes
        {
            // Items come back as their ToString text, evaluated lazily each time the sequence is
            // enumerated.
            get => primaryValueTypeComboBox.Items.Cast<object>().Select(o => o.ToString());
            set
            {
                // Clearing the items also drops the current selection, so callers set the selected
                // index after assigning the list.
                primaryValueTypeComboBox.Items.Clear();
                foreach (var item in value)
                    primaryValueTypeComboBox.Items.Add(item);
                PerformLayout();
            }
        }

        public int SelectedPrimaryValueTypeIndex
        {
            get => primaryValueTypeComboBox.SelectedIndex;
            // Follows ComboBox rules: -1 clears the selection, and any other index outside the
            // item range throws.
            set => primaryValueTypeComboBox.SelectedIndex = value;
        }

        public IEnumerable<string> AlternateValueType
        {
            get => alternateValueTypeComboBox.Items.Cast<object>().Select(o => o.ToString());
            set
            {
                alternateValueTypeComboBox.Items.Clear();
                foreach (var item in value)
                    alternateValueTypeComboBox.Items.Add(item);
                PerformLayout();
            }
        }

        public int SelectedAlternateValueTypeIndex
        {
            get => alternateValueTypeComboBox.SelectedIndex;
            set => alternateValueTypeComboBox.SelectedIndex = value;
        }

        public IEnumerable<CDNHJBLGEKGHMMECNBBJOGOEENLNPABANOLC> GraphTypes
        {
            // Only items of the graph type class are returned, because OfType skips anything else.
            get => graphTypeComboBox.Items.OfType<CDNHJBLGEKGHMMECNBBJOGOEENLNPABANOLC>();
            set
            {
                graphTypeComboBox.Items.Clear();
                foreach (var item in value)
                    graphTypeComboBox.Items.Add(item);

                // The first type is always preselected, so assigning an empty sequence throws
                // here.
                graphTypeComboBox.SelectedIndex = 0;

                PerformLayout();
            }
        }

        /// <summary>
        /// Falls back to Standard when nothing is selected or the selected item is not a graph type
        /// entry.
        /// </summary>
        public GraphType SelectedGraphType => (graphTypeComboBox.SelectedItem
            as CDNHJBLGEKGHMMECNBBJOGOEENLNPABANOLC)?.Type
                                             ?? GraphType.Standard;

        /// <summary>
        /// Each pass recomputes the list drop-down widths, the shared content width, every control
        /// position and the client size.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs a)
        {
            // OnLayout may get called before the constructor completes.
            if (primaryValueTypeLabel == null)
            {
                base.OnLayout(a);
                return;
            }

            // The graphics object is used only to measure item text and is disposed right after.
            using (var g = CreateGraphics())
            {
                AdjustDropDownWidth(g, primaryValueTypeComboBox);
                AdjustDropDownWidth(g, alternateValueTypeComboBox);
                AdjustDropDownWidth(g, graphTypeComboBox);
            }

            const int margin = 15;
            const int padding = 8;

            // The content width is the widest of these, for example labels 120, lists 121 and
            // buttons 75 give max(120, 121, 2*75+8=158) = 158.
            var width = new[]
            {
                primaryValueTypeLabel.Width,
                primaryValueTypeComboBox.Width,
                alternateValueTypeLabel.Width,
                alternateValueTypeComboBox.Width,
                2 * okButton.Width + padding
            }.Max();

            // The graph type row takes up space only when there is a real choice; with zero or one
            // type it is hidden and the primary label moves up to the top margin.
            if (GraphTypes.Count() > 1)
            {
                graphTypeLabel.Visible = true;
                graphTypeComboBox.Visible = true;

                // Each label sits at the left margin with its list directly below, and padding
                // separates one label and list pair from the next.
                graphTypeLabel.Location = new Point(margin, margin);
                graphTypeComboBox.Location = new
                    Point(graphTypeLabel.Left, graphTypeLabel.Bottom);
                graphTypeComboBox.Width = width;
                primaryValueTypeLabel.Location = new Point(graphTypeLabel.Left, graphTypeComboBox.Bottom + padding);
            }
            else
            {
                graphTypeLabel.Visible = false;
                graphTypeComboBox.Visible = false;

                primaryValueTypeLabel.Location = new Point(margin, margin);
            }

            primaryValueTypeComboBox.Location = new Point(primaryValueTypeLabel.Left, primaryValueTypeLabel.Bottom);
            primaryValueTypeComboBox.Width = width;
            alternateValueTypeLabel.Location = new Point(primaryValueTypeComboBox.Left, primaryValueTypeComboBox.Bottom + padding);
            alternateValueTypeComboBox.Location = new Point(alternateValueTypeLabel.Left, alternateValueTypeLabel.Bottom);
            alternateValueTypeComboBox.Width = width;
            // OK is right-aligned with the lists and Cancel sits to its left, for example with
            // width 158 the list right edge is 173, OK starts at 98 and Cancel at 98-8-75 = 15.
            okButton.Location = new Point(alternateValueTypeComboBox.Right - okButton.Width, alternateValueTypeComboBox.Bottom + margin);
            cancelButton.Location = new Point(okButton.Left - padding - cancelButton.Width, okButton.Top);

            SuspendLayout();
            // The client area ends one margin beyond OK's bottom-right corner, and layout is
            // suspended so that this resize does not start another pass inside this one.
            ClientSize = new Size(okButton.Right + margin, okButton.Bottom + margin);
            ResumeLayout(false);

            base.OnLayout(a);
        }

        /// <summary>
        /// Sets the open list width to the widest item text. An empty list is skipped because Max
        /// throws on an empty sequence.
        /// </summary>
        void AdjustDropDownWidth(Graphics g, ComboBox cb)
        {
            if (cb.Items.Count == 0)
                return;
            cb.DropDownWidth = cb.Items.Cast<object>().Select(o => o.ToString()).Select(s => (int)Math.Ceiling(g.MeasureString(s, cb.Font).Width)).Max();
        }

        /// <summary>
        /// These fields stay null until the constructor assigns them, which is why OnLayout checks
        /// one before using them.
        /// </summary>
        Label graphTypeLabel;
        ComboBox graphTypeComboBox;
        Label primaryValueTypeLabel;
        ComboBox primaryValueTypeComboBox;
        Label alternateValueTypeLabel;
        ComboBox alternateValueTypeComboBox;
        Button okButton;
        Button cancelButton;
    }
}
