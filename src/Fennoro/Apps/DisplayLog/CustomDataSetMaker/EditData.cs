/*
 * Dialog for creating or editing one custom data column: a data type, its units, and a grid of
 * depth-in-feet, depth-in-meters and value rows. The constructor fills a new working
 * CustomColumnObject, exposed as ColumnObject, with the given column's title, units and a new list
 * of its points; later edits change only that object. The text boxes update its title and units,
 * while cell validation, paste and row removal rebuild its Points from the grid. The Okay button
 * closes with DialogResult.OK only when the resulting FullTitle is not already another column's
 * key.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Fennoro.Log.Data.CustomDataSets;

namespace Fennoro.Apps.DisplayLog.CustomDataSetMaker {
    public partial class EditData : Form {

        /// <summary>
        /// Existing columns by key, read only by the duplicate check on Okay.
        /// </summary>
        private readonly ILookup<string, CustomColumnObject> _customColumns;
        private readonly CustomColumnObject _columnObject;
        public CustomColumnObject ColumnObject { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return _columnObject; } }

        /// <summary>
        /// FullTitle of the column being edited, or null for a new one, so an edited column may
        /// keep its own key.
        /// </summary>
        private string _colKey;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public EditData(ILookup<string, CustomColumnObject> customData, CustomColumnObject column) {
            _customColumns = customData;
            _colKey = column?.FullTitle;
            _columnObject = new CustomColumnObject("", "");

            InitializeComponent();

            // A new column starts empty, so focus goes to the type box once the form is shown.
            if (column == null) {
                Shown += OnShown;
            }
            else {
                ColumnObject.Title = column.Title;
                ColumnObject.Units = column.Units;
                ColumnObject.Points = column.Points.ToList();
                _dataType.TabIndex = 0;
                Data.HeaderText = column.FullTitle;
                _dataType.Text = column.Title;
                _dataUnits.Text = column.Units;

                foreach (CustomColumnPoints pair in column.Points) {
                    _table.Rows.Add(pair.EnglishDepth, pair.MetricDepth, pair.Value);
                }
            }

            // Leaves no cell selected when the dialog opens.
            _table.ClearSelection();
        }

        #region Form Events

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnShown(object sender, EventArgs e) => _dataType.Focus();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnTextChanged(object sender, EventArgs e) {
            ColumnObject.Title = _dataType.Text;
            ColumnObject.Units = _dataUnits.Text;
            Data.HeaderText = ColumnObject.FullTitle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnTableCellClicked(object sender, DataGridViewCellMouseEventArgs e) {
            //  only allow 1 click
            if (e.Clicks == 1) _table.EndEdit();
        }

        /// <summary>
        /// Clears the row's error text only when the entry parses as a float; a failed parse leaves
        /// the edit untouched and OnTableCellValidated handles it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnTableCellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            //  check if valid number
            if (!float.TryParse(e.FormattedValue.ToString(), out var _)) return;

            //  no error
            _table.Rows[e.RowIndex].ErrorText = "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnTableCellValidated(object sender, DataGridViewCellEventArgs e) {
            // An emptied cell is ignored and Points is not rebuilt.
            if (_table[e.ColumnIndex, e.RowIndex].Value == null) return;

            //  canny convert
            if (!float.TryParse(_table[e.ColumnIndex, e.RowIndex].Value.ToString(), out var value)) {
                // An unparsable depth resets both depth cells to 0; an unparsable value becomes
                // NaN. Either way Points is not rebuilt.
                if (e.ColumnIndex == 0 || e.ColumnIndex == 1) {
                    _table[0, e.RowIndex].Value = 0;
                    _table[1, e.RowIndex].Value = 0;
                }
                else _table[e.ColumnIndex, e.RowIndex].Value = float.NaN;
                return;
            }

            //  depth conversions
            if (e.ColumnIndex == 0 || e.ColumnIndex == 1) {
                if (e.ColumnIndex == 0) {
                    // Feet to meters: 10 ft gives 3.048 m. A meters cell already within 0.001 of
                    // that is kept, and the early return also skips the Points rebuild.
                    if (_table[1, e.RowIndex].Value != null && Math.Abs(float.Parse(_table[1, e.RowIndex].Value.ToString()) - (value * 0.3048)) <= 1e-3) return;
                    _table[1, e.RowIndex].Value = Math.Round(value * 0.3048, 3);
                }
                else _table[0, e.RowIndex].Value = Math.Round(value * 3.28084, 2);
            }

            // Only rows with all three cells filled become points; a cell that fails to parse
            // contributes 0.
            ColumnObject.Points = _table.Rows.Cast<DataGridViewRow>()
                .Where(row => row.Cells[0].Value != null && row.Cells[1].Value != null && row.Cells[2].Value != null)
                .Select(row => {
                    float.TryParse(row.Cells[0].Value.ToString(), out var depthFt);
                    float.TryParse(row.Cells[1].Value.ToString(), out var depthM);
                    float.TryParse(row.Cells[2].Value.ToString(), out var val);
                    return new CustomColumnPoints(depthFt, depthM, val);
                })
                .ToList();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnTableKeyDown(object sender, KeyEventArgs e) {
            // Handles only Ctrl+V.
            if (!e.Control || e.KeyCode != Keys.V) return;

            //  get the clipboard text
            var clipboard = Clipboard.GetText().Split('\n');

            //  starting row/col
            var rowIdx = _table.CurrentCell.RowIndex;
            var colIdx = _table.CurrentCell.ColumnIndex;

            //  if not enough rows, add more
            while (clipboard.Count() > _table.Rows.Count - rowIdx) _table.Rows.Add();

            //  iterate through the lines
            foreach (var s in clipboard) {
                //  skip blank lines
                if (s.Count() == 0) continue;

                //  split on tabs
                var ss = s.Split('\t');

                //  write first value in cell
                _table[colIdx, rowIdx].Value = Convert.ChangeType(ss[0], _table[colIdx, rowIdx].ValueType);
                // Runs the same depth conversion and Points rebuild as a user edit.
                OnTableCellValidated(_table[colIdx, rowIdx], new DataGridViewCellEventArgs(colIdx, rowIdx));

                //  write second value if there is one (and not on value column)
                if (colIdx != 2 && ss.Count() > 1) {
                    _table[2, rowIdx].Value = Convert.ChangeType(ss[1], _table[2, rowIdx].ValueType);
                    OnTableCellValidated(_table[2, rowIdx], new DataGridViewCellEventArgs(2, rowIdx));
                }

                //  iterate down
                rowIdx++;
            }
        }

        #endregion

        #region Buttons

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOkButtonClicked(object sender, EventArgs e) {
            // Rejects a FullTitle matching any existing key except the column's original key, so
            // saving an unchanged column passes.
            if (_customColumns.Any(col => col.Key == ColumnObject.FullTitle && col.Key != _colKey)) {
                MessageBox.Show(
                    "Data type already exists; data types must be unique.",
                    "Duplicate Data Type",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // The caller reads ColumnObject after this OK result.
            DialogResult = DialogResult.OK;
            Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) {
            // Repeats the rebuild from OnTableCellValidated so deleted rows leave Points.
            ColumnObject.Points = _table.Rows.Cast<DataGridViewRow>()
                .Where(row => row.Cells[0].Value != null && row.Cells[1].Value != null && row.Cells[2].Value != null)
                .Select(row => {
                    float.TryParse(row.Cells[0].Value.ToString(), out var depthFt);
                    float.TryParse(row.Cells[1].Value.ToString(), out var depthM);
                    float.TryParse(row.Cells[2].Value.ToString(), out var val);
                    return new CustomColumnPoints(depthFt, depthM, val);
                })
                .ToList();
        }

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            // Removing the handler is harmless when it was never added.
            Shown -= OnShown;
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
