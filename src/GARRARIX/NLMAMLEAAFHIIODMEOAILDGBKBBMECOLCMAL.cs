/*
 * A modal Form that lists one test's strike records in a grid, with their direction, gain, sample
 * rate and one editable shift cell per channel. A separate method fills the grid for a row index
 * and shows the dialog. If it closes with OK, parsed cell values are copied into each record's
 * DataShift array in row order, and the event is raised when anything differed. Grid rows must
 * therefore stay in the same order as the records array built for that call.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EIFNFCBBMPOFHENLOAEEBNFDKJIHKAKDNGFP;

namespace GARRARIX
{
    /// <summary>
    /// The test dialog of the shear-wave plot (its row menu): shows one test's depth (in the display
    /// unit) and its strike records, and lets the per-channel data shift of each record be edited;
    /// OK writes the shifts back and raises the change event so the plot redraws.
    /// </summary>
    public class NLMAMLEAAFHIIODMEOAILDGBKBBMECOLCMAL : Form
    {
        /// <summary>
        /// Indexed by the row index that the show method receives.
        /// </summary>
        private readonly ECHJDLHJMEKPEKIELJCKFNNHDECGIPDFKPCO _tests;
        private readonly DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ _depthConverter;
        /// <summary>
        /// Users cannot add or delete rows, so row r always stays the record at position r.
        /// </summary>
        private readonly DataGridView _grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
        private readonly Label _depthLabel = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };

        /// <summary>
        /// Raised after OK has written changed shifts into the test's records.
        /// </summary>
        public event EventHandler BPHJKHBLELGJMDBFPBFDEEJOOCCNOKBDBKGO;

        public NLMAMLEAAFHIIODMEOAILDGBKBBMECOLCMAL(ECHJDLHJMEKPEKIELJCKFNNHDECGIPDFKPCO tests, DRARENEX.HEMFEJDLHOEKNOKPKEKGBHGCCFBPEIOLGDKJ depthConverter)
        {
            _tests = tests;
            _depthConverter = depthConverter;
            // The buttons' DialogResult values close the form, and ShowDialog returns that result.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            Controls.Add(_grid);
            Controls.Add(_depthLabel);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(480, 260);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
        }

        /// <summary>
        /// Shows the test at the row index modally.
        /// </summary>
        public void IBNNEFJAHDINLMDHGLKMLDOOAOJGBIDNEHAN(int index)
        {
            LNDKEODGABCBCBCPBLGLOMHLNOANMLJCKBEJ test = _tests[index];
            // Lefts come first, then Rights; this order is also the grid row order used in the
            // write-back.
            ISeismicRecord[] records = test.Lefts.Concat(test.Rights).ToArray();
            // The widest record sets the column count; with no records there are no shift columns.
            int channels = records.Length == 0 ? 0 : records.Max(r => r.Channels);
            // The depth is shown in the converter's current unit with up to three decimals; a null
            // unit leaves the symbol blank.
            _depthLabel.Text = string.Format("{0:0.###} {1}", _depthConverter.ConvertFromNative(test.Depth), _depthConverter.CurrentUnit?.Symbol);
            Text = _depthLabel.Text;
            _grid.Columns.Clear();
            _grid.Columns.Add("strike", "Strike");
            _grid.Columns.Add("gain", "Gain");
            _grid.Columns.Add("rate", "Sample rate");
            // The header comes from the first record that has channel c; one always exists,
            // because channels is the maximum over all records.
            for (int c = 0; c < channels; c++) { _grid.Columns.Add("shift" + c, records.First(r => r.Channels > c).GetChannelName(c)); }
            // The strike, gain and rate columns are read-only, so only shift cells can be edited.
            for (int i = 0; i < 3; i++) { _grid.Columns[i].ReadOnly = true; }
            foreach (ISeismicRecord record in records)
            {
                object[] row = new object[3 + channels];
                row[0] = record.Direction;
                row[1] = record.Gain;
                row[2] = record.SampleRate;
                // A cell is left empty when the record has no shift array or no entry for that
                // channel.
                for (int c = 0; c < channels; c++) { row[3 + c] = record.DataShift != null && c < record.DataShift.Length ? (object)record.DataShift[c] : null; }
                _grid.Rows.Add(row);
            }
            // Cancel or closing the window returns here, so the records stay unchanged.
            if (ShowDialog() != DialogResult.OK) { return; }
            bool changed = false;
            for (int r = 0; r < records.Length; r++)
            {
                float[] shift = records[r].DataShift;
                // Only existing shift entries are updated; values typed into cells past a record's
                // array are ignored.
                for (int c = 0; shift != null && c < shift.Length && c < channels; c++)
                {
                    // An empty or unparsable cell is skipped, as is a value equal to the current
                    // one; float.TryParse uses the current culture.
                    if (float.TryParse(Convert.ToString(_grid.Rows[r].Cells[3 + c].Value), out float value) && value != shift[c])
                    {
                        shift[c] = value;
                        changed = true;
                    }
                }
            }
            // The event is raised only when at least one shift was written.
            if (changed) { BPHJKHBLELGJMDBFPBFDEEJOOCCNOKBDBKGO?.Invoke(this, EventArgs.Empty); }
        }
    }
}
