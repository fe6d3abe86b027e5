using System.Linq;
using System.Windows.Forms;

namespace Fennoro.Apps.DisplayLog.UI
{
    /// <summary>
    /// The pre/post response rows of the print-options dialog: page orientation and which of the
    /// log's value types (detectors) to print. Detectors are positions in Types, the order of the
    /// log's allowed value types; none checked prints the default layout.
    /// </summary>
    public class ResponsePrintSettings : Panel
    {
        private readonly CheckBox _landscape = new CheckBox { Text = "Landscape", Dock = DockStyle.Top };
        private readonly CheckedListBox _types = new CheckedListBox { CheckOnClick = true, Dock = DockStyle.Fill, IntegralHeight = false };
        private string[] _typeNames = new string[0];

        public ResponsePrintSettings()
        {
            Height = 120;
            Margin = new Padding(0, 0, 0, 8);
            Controls.Add(_types);
            Controls.Add(_landscape);
        }

        /// <summary>
        /// The titles of the value types to choose from; setting them clears the choice.
        /// </summary>
        public string[] Types
        {
            get { return _typeNames; }
            set
            {
                _typeNames = value ?? new string[0];
                _types.Items.Clear();
                _types.Items.AddRange(_typeNames.Cast<object>().ToArray());
            }
        }

        public bool Landscape
        {
            get { return _landscape.Checked; }
            set { _landscape.Checked = value; }
        }

        public int[] Detectors
        {
            get { return _types.CheckedIndices.Cast<int>().ToArray(); }
        }
    }
}
