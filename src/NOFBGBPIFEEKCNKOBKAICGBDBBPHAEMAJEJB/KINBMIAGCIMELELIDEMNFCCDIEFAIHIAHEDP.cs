/*
 * Lays out two labelled drop-down lists in a two-column table, one for the X axis and one for the
 * Y axis. Each list holds every AxisScalingOption value and starts on AutoScale. The two
 * properties read and write the selection as the enum value.
 */
using System.Drawing;
using System.Windows.Forms;
using Fennoro.Components.Graphing;

namespace NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB
{
    /// <summary>
    /// The batch-print rows of the print-options dialog: how the X and Y axes of the printed logs
    /// are scaled (fitted over all logs by default).
    /// </summary>
    public class KINBMIAGCIMELELIDEMNFCCDIEFAIHIAHEDP : TableLayoutPanel
    {
        /// <summary>
        /// Field initializers run before the constructor body, so both boxes are filled before they
        /// are placed in the table.
        /// </summary>
        private readonly ComboBox _xBox = NewBox();
        private readonly ComboBox _yBox = NewBox();

        public KINBMIAGCIMELELIDEMNFCCDIEFAIHIAHEDP()
        {
            ColumnCount = 2;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Margin = new Padding(0, 0, 0, 8);
            Controls.Add(new System.Windows.Forms.Label { Text = "X axis scaling", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            Controls.Add(_xBox, 1, 0);
            Controls.Add(new System.Windows.Forms.Label { Text = "Y axis scaling", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            Controls.Add(_yBox, 1, 1);
        }

        public AxisScalingOption XAxisScaling
        {
            get { return (AxisScalingOption)_xBox.SelectedItem; }
            set { _xBox.SelectedItem = value; }
        }

        public AxisScalingOption YAxisScaling
        {
            get { return (AxisScalingOption)_yBox.SelectedItem; }
            set { _yBox.SelectedItem = value; }
        }

        private static ComboBox NewBox()
        {
            // DropDownList forbids typed text, so the selection can only be one of the listed enum
            // values.
            var box = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
            foreach (AxisScalingOption option in System.Enum.GetValues(typeof(AxisScalingOption))) { box.Items.Add(option); }
            box.SelectedItem = AxisScalingOption.AutoScale;
            return box;
        }
    }
}
