/*
 * A modal Windows Forms dialog that edits a list of static pressure nodes in a two-column grid,
 * with a text label above it, a note label below it and three buttons at the bottom. The grid
 * binds directly to the list given to PressureNodes. Its formatting, parsing, cell-validation and
 * row-validation requests are wrapped in the Handled… and RowValidating argument types and raised
 * as this view's own events, so a listener decides the outcome and the view copies it back into
 * the grid. Editing the column that DepthHeaderText addresses re-sorts the rows. Sizing runs one
 * way: header text sets column widths and row height in updateGridSize, and the resulting grid
 * size drives OnLayout, which places every control and fits the client area around them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing;
using Fennoro.Apps.DisplayLog.ViewModels;
using Fennoro.Apps.DisplayLog.DAL;
using NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB;
using IStaticPressureNode = NOFBGBPIFEEKCNKOBKAICGBDBBPHAEMAJEJB.FCKAGJAHIINEILFOAIHJMFICFFBKECGLHIHE;

namespace Fennoro.Apps.DisplayLog.UI
{
	public class StaticPressureDialogView : Form, IStaticPressureDialogView
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StaticPressureDialogView(IFormatter formatter)
		{
			this.atmLabel = new System.Windows.Forms.Label{};
			this.grid = new DataGridView{};
			this.delLabel = new System.Windows.Forms.Label
			{
				Text = LocalizationManager.Translate("733")
			};
			this.okButton = new Button
			{
				Text = LocalizationManager.Translate("467"),
				DialogResult = DialogResult.OK
			};
			this.cancelButton = new Button
			{
				Text = LocalizationManager.Translate("469"),
				DialogResult = DialogResult.Cancel,
				CausesValidation = false
			};
			this.saveButton = new Button
			{
				Text = LocalizationManager.Translate("475")
			};
			this._depthHeaderText = (string.Empty);
			this._pressureHeaderText = (string.Empty);
			// The controls above are already created when this check throws, but none of them has
			// been added to the form yet.
			if (formatter == null)
			{
				throw new ArgumentNullException();
			}
			this.formatter = formatter;
			base.Text = (LocalizationManager.Translate("731"));
			base.AcceptButton = this.okButton;
			base.CancelButton = this.cancelButton;
			// All three buttons share the cancel button's preferred size. OnLayout relies on this
			// because it centres the row as three times saveButton.Width.
			this.okButton.Size = (this.cancelButton.Size = (this.saveButton.Size = this.cancelButton.PreferredSize));
			// initGrid runs before the controls are added, so the PerformLayout inside
			// updateGridSize reaches OnLayout while Controls is empty and skips positioning.
			this.initGrid();
			base.SuspendLayout();
			base.Controls.AddRange(new Control[]
			{
				this.atmLabel,
				this.grid,
				this.delLabel,
				this.okButton,
				this.cancelButton,
				this.saveButton
			});
			// The lambda reads SaveClicked at click time, so handlers subscribed after
			// construction still receive the click with the button as sender.
			this.saveButton.Click += ((object o, EventArgs e) => this.SaveClicked(o, e));
			this.MinimizeBox = (this.MaximizeBox = false);
			this.SizeGripStyle = SizeGripStyle.Hide;
			this.ShowInTaskbar = false;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		public event EventHandler SaveClicked;

		[MethodImpl(MethodImplOptions.NoInlining)]
		bool IStaticPressureDialogView.Show()
		{
			// Returns true only when the dialog closes with DialogResult.OK, through the OK button
			// or Enter via AcceptButton. The cancel button does not cause validation, so it can
			// close the dialog while a cell is invalid.
			return base.ShowDialog() == DialogResult.OK;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RefreshTable()
		{
			// This only repaints. Visible cells are formatted again through CellFormatting, but
			// the rows are not re-sorted and their heights are not reset.
			this.grid.Invalidate();
		}

		public string AtmosphericLabelText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.atmLabel.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.atmLabel.Text = value;
				// After the label is resized, the layout pass moves the grid and everything below
				// it to follow the label's new height.
				this.atmLabel.Size = this.atmLabel.PreferredSize;
				base.PerformLayout();
			}
		}

		public string DepthHeaderText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The column is found by the same translated name that initGrid gave it, so both
				// lookups must use the same key.
				return this.grid.Columns[LocalizationManager.Translate("162")].HeaderText;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.grid.Columns[LocalizationManager.Translate("162")].HeaderText = value;
				// A new header text changes the column width, the grid size and then the whole
				// dialog size.
				this.updateGridSize();
			}
		}

		public string PressureHeaderText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.grid.Columns[LocalizationManager.Translate("731")].HeaderText;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.grid.Columns[LocalizationManager.Translate("731")].HeaderText = value;
				this.updateGridSize();
			}
		}

		public IList<IStaticPressureNode> PressureNodes
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this._pressureNodes;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this._pressureNodes = value;
				// The grid writes edits straight into this list. updateSort assumes the list is
				// sortable through the grid and that, after sorting, a node's list index equals
				// its row index.
				this.grid.DataSource = this._pressureNodes;
			}
		}

		public event EventHandler<HandledDataGridViewCellFormattingEventArgs> CellFormatting;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCellFormatting(HandledDataGridViewCellFormattingEventArgs e)
		{
			if (this.CellFormatting != null)
			{
				this.CellFormatting(this, e);
			}
		}

		public event EventHandler<HandledDataGridViewCellParsingEventArgs> CellParsing;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCellParsing(HandledDataGridViewCellParsingEventArgs e)
		{
			if (this.CellParsing != null)
			{
				this.CellParsing(this, e);
			}
		}

		public event EventHandler<HandledDataGridViewCellValidatingEventArgs> CellValidating;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCellValidating(HandledDataGridViewCellValidatingEventArgs e)
		{
			if (this.CellValidating != null)
			{
				this.CellValidating(this, e);
			}
		}

		public event EventHandler<RowValidatingEventArgs<IStaticPressureNode>> RowValidating;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnRowValidating(RowValidatingEventArgs<IStaticPressureNode> e)
		{
			if (this.RowValidating != null)
			{
				this.RowValidating(this, e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnLayout(LayoutEventArgs levent)
		{
			// Layout can fire before the controls are added, during construction, and then only
			// the base layout runs.
			if (base.Controls.Count < 1)
			{
				base.OnLayout(levent);
				return;
			}
			// num is the outer margin and num2 is the gap between stacked controls and between
			// buttons.
			int num = 15;
			int num2 = 8;
			this.atmLabel.Location = new System.Drawing.Point(num, num);
			this.grid.Location = new System.Drawing.Point(this.atmLabel.Left, this.atmLabel.Bottom + num2);
			this.delLabel.Location = new System.Drawing.Point(this.grid.Left, this.grid.Bottom + num2);
			// This centres save, cancel and OK from left to right across the form's outer width.
			// Example: Width 300 and buttons 75 wide gives (300 − (225 + 16)) / 2 = 29.
			this.saveButton.Location = new System.Drawing.Point((base.Width - (3 * this.saveButton.Width + num2 * 2)) / 2, this.delLabel.Bottom + num);
			this.cancelButton.Location = new System.Drawing.Point(this.saveButton.Right + num2, this.saveButton.Top);
			this.okButton.Location = new System.Drawing.Point(this.cancelButton.Right + num2, this.saveButton.Top);
			// The client area ends one margin beyond the OK button, both to the right and below
			// it.
			System.Drawing.Size size = new System.Drawing.Size(this.okButton.Right + num, this.okButton.Bottom + num);
			// The size is assigned only when it differs, and layout is suspended around it so the
			// assignment does not start another layout pass from inside this one.
			if (size != base.ClientSize)
			{
				base.SuspendLayout();
				base.ClientSize = size;
				base.ResumeLayout(false);
			}
			base.OnLayout(levent);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnShown(EventArgs e)
		{
			// Rows created before updateGridSize last changed rowHeight would keep a stale height,
			// so every row is reset before the dialog appears.
			foreach (object obj in this.grid.Rows)
			{
				((DataGridViewRow)obj).Height = this.rowHeight;
			}
			// Rows.Count includes the placeholder row for new entries, so more than one row means
			// there is at least one data row to sort.
			if (this.grid.Rows.Count > 1)
			{
				this.updateSort();
			}
			if (this.grid.Rows.Count > 0 && this.grid.Columns.Count > 0)
			{
				// The last row is the new-entry placeholder, so focus starts in its first cell,
				// ready for a new entry.
				this.grid.CurrentCell = this.grid[0, this.grid.Rows.Count - 1];
				this.grid.Select();
			}
			base.OnShown(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initGrid()
		{
			// Each column is created with a translated name that later lookups use and a
			// translated header text. DataPropertyName binds it to a property of the node.
			this.grid.Columns.Add(LocalizationManager.Translate("162"), LocalizationManager.Translate("163"));
			this.grid.Columns[LocalizationManager.Translate("162")].DataPropertyName = (LocalizationManager.Translate("161"));
			this.grid.Columns.Add(LocalizationManager.Translate("731"), LocalizationManager.Translate("470"));
			this.grid.Columns[LocalizationManager.Translate("731")].DataPropertyName = (LocalizationManager.Translate("471"));
			this.grid.RowHeadersVisible = true;
			this.grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			// With auto-generation off, only these two columns appear after DataSource is set.
			this.grid.AutoGenerateColumns = false;
			this.grid.AllowUserToAddRows = true;
			this.grid.AllowUserToDeleteRows = true;
			this.grid.AllowUserToOrderColumns = false;
			this.grid.AllowUserToResizeColumns = false;
			this.grid.AllowUserToResizeRows = false;
			this.grid.BorderStyle = BorderStyle.None;
			this.grid.ScrollBars = ScrollBars.Vertical;
			this.grid.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
			this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
			this.grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
			this.grid.AutoSize = false;
			this.grid.StandardTab = false;
			this.grid.RowTemplate.Height = this.rowHeight;
			this.grid.RowsAdded += new DataGridViewRowsAddedEventHandler(this.grid_RowsAdded);
			this.grid.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.grid_RowsRemoved);
			this.grid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
			// NotSortable stops sorting from header clicks only. updateSort still sorts through
			// grid.Sort.
			this.grid.Columns[LocalizationManager.Translate("731")].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.grid.Columns[LocalizationManager.Translate("162")].SortMode = DataGridViewColumnSortMode.NotSortable;
			this.grid.CellValueChanged += new DataGridViewCellEventHandler(this.grid_CellValueChanged);
			this.grid.CellParsing += new DataGridViewCellParsingEventHandler(this.grid_CellParsing);
			this.grid.CellValidating += new DataGridViewCellValidatingEventHandler(this.grid_CellValidating);
			this.grid.CellValidated += new DataGridViewCellEventHandler(this.grid_CellValidated);
			this.grid.CellEndEdit += new DataGridViewCellEventHandler(this.grid_CellEndEdit);
			this.grid.RowValidating += new DataGridViewCellCancelEventHandler(this.grid_RowValidating);
			this.grid.RowValidated += new DataGridViewCellEventHandler(this.grid_RowValidated);
			foreach (object obj in this.grid.Columns)
			{
				((DataGridViewColumn)obj).HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			}
			// Widths, row height and grid size can be computed only once the columns exist.
			this.updateGridSize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData != Keys.Escape)
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			// Escape is handled here only while a cell inside the grid is being edited. In every
			// other case it falls through to the base class, and the form's CancelButton closes
			// the dialog.
			if (this.grid == null || (this.grid != base.ActiveControl && !this.grid.Contains(base.ActiveControl)) || !this.grid.IsCurrentCellInEditMode)
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}
			// Escape then cancels the edit and consumes the key, so the dialog stays open.
			this.grid.CancelEdit();
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_RowValidated(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
			{
				return;
			}
			// A row that passes validation loses any error icon left by an earlier failed attempt.
			this.grid.Rows[e.RowIndex].ErrorText = string.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Only changed rows are validated, so moving through untouched rows raises nothing.
			// The placeholder row has no bound item, so it is passed as null.
			if (e.RowIndex < 0 || !this.grid.IsCurrentRowDirty)
			{
				return;
			}
			RowValidatingEventArgs<IStaticPressureNode> rowValidatingEventArgs = new RowValidatingEventArgs<IStaticPressureNode>(e.RowIndex, this.grid.Rows[e.RowIndex].DataBoundItem as IStaticPressureNode);
			this.OnRowValidating(rowValidatingEventArgs);
			if (rowValidatingEventArgs.Cancel)
			{
				// Setting Cancel keeps focus on the row, and the listener's message is shown in
				// the row header.
				e.Cancel = true;
				this.grid.Rows[e.RowIndex].ErrorText = rowValidatingEventArgs.GetErrorText();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
			{
				return;
			}
			// Ending an edit, including one cancelled with Escape, clears the row's error text.
			this.grid.Rows[e.RowIndex].ErrorText = string.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
			{
				return;
			}
			this.grid.Rows[e.RowIndex].ErrorText = string.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			// Unchanged cells are not validated. Listeners receive the bound property name rather
			// than a column index.
			if (!this.grid.IsCurrentCellDirty)
			{
				return;
			}
			HandledDataGridViewCellValidatingEventArgs handledCellValidatingEventArgs = new HandledDataGridViewCellValidatingEventArgs(e.RowIndex, this.grid.Columns[e.ColumnIndex].DataPropertyName, e.FormattedValue);
			this.OnCellValidating(handledCellValidatingEventArgs);
			if (handledCellValidatingEventArgs.Cancel)
			{
				e.Cancel = true;
				this.grid.Rows[e.RowIndex].ErrorText = handledCellValidatingEventArgs.GetErrorText();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			HandledDataGridViewCellParsingEventArgs handledDataGridViewCellParsingEventArgs = new HandledDataGridViewCellParsingEventArgs(e.RowIndex, this.grid.Columns[e.ColumnIndex].DataPropertyName, e.Value, e.DesiredType);
			this.OnCellParsing(handledDataGridViewCellParsingEventArgs);
			// Only when a listener reports that it parsed the value is the grid's own conversion
			// to DesiredType skipped and the listener's value used.
			if (handledDataGridViewCellParsingEventArgs.IsParsingApplied())
			{
				e.ParsingApplied = true;
				e.Value = handledDataGridViewCellParsingEventArgs.Value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Only edits in the column named by key "162" trigger a re-sort.
			if (e.RowIndex < 0 || e.ColumnIndex < 0 || this.grid.Columns[e.ColumnIndex] != this.grid.Columns[LocalizationManager.Translate("162")])
			{
				return;
			}
			this.updateSort();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateSort()
		{
			// The node and column under the cursor are recorded before sorting so the cursor can
			// follow that node to its new row. When there is no current cell, the node stays null
			// and the −1 column is never used.
			DataGridViewCell currentCell = this.grid.CurrentCell;
			IStaticPressureNode staticPressureNode = null;
			int num = -1;
			if (currentCell != null)
			{
				staticPressureNode = (this.grid.Rows[currentCell.RowIndex].DataBoundItem as IStaticPressureNode);
				num = currentCell.ColumnIndex;
			}
			this.grid.Sort(this.grid.Columns[LocalizationManager.Translate("162")], ListSortDirection.Ascending);
			if (staticPressureNode != null)
			{
				// The node's index in the list is used as its row index. The placeholder row has
				// no bound item, so no cell is restored for it.
				this.grid.CurrentCell = this.grid[num, this.PressureNodes.IndexOf(staticPressureNode)];
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
			{
				return;
			}
			HandledDataGridViewCellFormattingEventArgs handledDataGridViewCellFormattingEventArgs = new HandledDataGridViewCellFormattingEventArgs(e.RowIndex, this.grid.Columns[e.ColumnIndex].DataPropertyName, e.Value, e.DesiredType);
			this.OnCellFormatting(handledDataGridViewCellFormattingEventArgs);
			// When no listener applies formatting, the grid's default formatting runs.
			if (handledDataGridViewCellFormattingEventArgs.IsFormattingApplied())
			{
				e.FormattingApplied = true;
				e.Value = handledDataGridViewCellFormattingEventArgs.Value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateGridSize()
		{
			using (Graphics graphics = base.CreateGraphics())
			{
				foreach (DataGridViewColumn dataGridViewColumn in this.grid.Columns)
				{
					// Each column is 1.3 times its header text's width, rounded up. Example: a
					// header 40.2 pixels wide gives 52.26, so the column is 53.
					dataGridViewColumn.Width = (int)Math.Ceiling(graphics.MeasureString(dataGridViewColumn.HeaderText, this.grid.Font).Width * 1.3);
				}
			}
			if (!this.scrollbarVisible)
			{
				this.grid.Columns[this.grid.ColumnCount - 1].Width += SystemInformation.VerticalScrollBarWidth;
			}
			// Rows are as tall as the column header, and the grid shows the header plus exactly
			// four rows.
			this.rowHeight = this.grid.ColumnHeadersHeight;
			this.grid.AutoResizeRowHeadersWidth(DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders);
			int num = this.grid.RowHeadersWidth + (from DataGridViewColumn col in this.grid.Columns
			select col.Width).Sum();
			if (this.scrollbarVisible)
			{
				num += SystemInformation.VerticalScrollBarWidth;
			}
			this.grid.Size = new System.Drawing.Size(num, this.grid.ColumnHeadersHeight + 4 * this.rowHeight);
			// The note label wraps to the grid's width, and its height grows as the text needs.
			this.delLabel.Size = this.delLabel.GetPreferredSize(new System.Drawing.Size(this.grid.Width, 0));
			base.PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			for (int i = e.RowIndex; i < e.RowIndex + e.RowCount; i++)
			{
				// Newly added rows get the current rowHeight, because row auto-sizing is off.
				this.grid.Rows[i].Height = this.rowHeight;
			}
			this.updateScrollbarVisible();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateScrollbarVisible()
		{
			bool flag = this.scrollbarVisible;
			// The content height counts the header and every row, including the placeholder.
			// Example: header 22 and rows 22 make the grid 110 high, so five rows (132) turn the
			// scrollbar flag on.
			int num = this.grid.ColumnHeadersHeight + (from DataGridViewRow r in this.grid.Rows
			select r.Height).Sum();
			this.scrollbarVisible = (num > this.grid.Height);
			// updateGridSize runs only when the flag changes. It does not call back into this
			// method, so the work does not repeat.
			if (this.scrollbarVisible != flag)
			{
				this.updateGridSize();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void grid_RowsRemoved(object o, DataGridViewRowsRemovedEventArgs e)
		{
			this.updateScrollbarVisible();
		}

		private readonly Label atmLabel;

		private readonly DataGridView grid;

		private readonly Label delLabel;

		private readonly Button okButton;

		private readonly Button cancelButton;

		private readonly Button saveButton;

		private IList<IStaticPressureNode> _pressureNodes;

		private readonly IFormatter formatter;

		/// <summary>
		/// rowHeight is set from the column header height in updateGridSize and applied to every
		/// row.
		/// </summary>
		private int rowHeight;

		/// <summary>
		/// scrollbarVisible records whether the rows are taller than the grid. It decides where
		/// updateGridSize adds the scrollbar's width.
		/// </summary>
		private bool scrollbarVisible;

		private string _depthHeaderText;

		private string _pressureHeaderText;
	}
}
