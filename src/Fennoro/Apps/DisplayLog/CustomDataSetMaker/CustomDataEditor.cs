/*
 * A modal editor that chooses a custom data file, loads it into a custom data object and lists the
 * object's column keys in a one-column grid. Add and Edit open an EditData dialog seeded with a
 * lookup of the existing columns, then store the returned column under its FullTitle, while Delete
 * removes the selected key. Each handler ends by rebuilding the grid through UpdateView. When the
 * form closes, a loaded or newly created object is written back to its file.
 */
namespace Fennoro.Apps.DisplayLog.CustomDataSetMaker {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Fennoro.Log.Data.CustomDataSets;

    public class CustomDataEditor : Form {
        private string amr;

        private Fennoro.Apps.DisplayLog.Interfaces.ICustomDataObject _customData;
        private System.Windows.Forms.DataGridView DataSeriesView;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.Button EditButton;
        private System.Windows.Forms.Button DeleteButton;
        private System.Windows.Forms.Button DoneButton;
        private System.Windows.Forms.Label _pathBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn DataSeries;

        private IContainer components = null;
        public string FilePath {
            get {
                return this.amr;
            }
            set {
                amr = value;
            }
        }

        public CustomDataEditor(string path) {
            InitializeComponent();
            // The path argument pre-fills the open dialog, and cancelling falls back to that same
            // path, so FilePath is set on both branches.
            using (OpenFileDialog ofd = new OpenFileDialog()) {
                ofd.FileName = path;
                if (ofd.ShowDialog() == DialogResult.OK) {
                    this.FilePath = ofd.FileName;
                } else {
                    this.FilePath = path;
                }
            }

            this._pathBox.Text = Path.GetFileName(FilePath);

            // The result may be null; the Add handler then creates an empty object for FilePath,
            // and UpdateView and the closing handler allow null.
            this._customData = CustomDataObject.FromFile(this.FilePath);

            this.UpdateView();

            this.AddButton.Click += this.OnAddButtonClicked;
            this.DeleteButton.Click += this.removeDataSet;
            this.EditButton.Click += this.OnEditButtonClicked;
            this.DoneButton.Click += this.OnDoneButtonClicked;
            this.FormClosing += this.CustomDataEditor_FormClosing;
        }

        /// <summary>
        /// Runs on every close, whether from Done or the title bar, so edits are saved even without
        /// pressing Done.
        /// </summary>
        private void CustomDataEditor_FormClosing(object sender, FormClosingEventArgs e) {
            this._customData?.WriteToFile();
        }

        private void OnDoneButtonClicked(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void OnAddButtonClicked(object sender, EventArgs e) {
            if (this._customData == null) {
                this._customData = new CustomDataObject(FilePath, null, null, null, null);
            }
            if (this._customData.CustomColumns == null) {
                this._customData.CustomColumns = new Dictionary<string, Fennoro.Log.Data.CustomDataSets.CustomColumnObject>();
            }
            // The second argument is null here, while the Edit handler passes the column being
            // edited.
            using (EditData ec = new EditData(this._customData.CustomColumns.ToLookup(x=>x.Key, x=>x.Value), null)) {
                ec.StartPosition = FormStartPosition.Manual;
                ec.Location = this.Location;
                if (ec.ShowDialog() == DialogResult.OK) {
                    // To not add deleted points
                    if ((ec.ColumnObject.Points?.Count ?? 0) == 0) { return; }
                    // Columns are keyed by FullTitle, so adding a title that already exists
                    // replaces the earlier column instead of listing it twice.
                    this._customData.CustomColumns[ec.ColumnObject.FullTitle] = ec.ColumnObject;
                }
                this.UpdateView();
            }
        }
        private void OnEditButtonClicked(object sender, EventArgs e) {
            if (this.DataSeriesView.CurrentCell == null) { return; }
            // The grid shows dictionary keys, but this matches each value's FullTitle. The two
            // agree for entries stored by these handlers, which key by FullTitle.
            var entry = _customData.CustomColumns.FirstOrDefault(col => col.Value.FullTitle == this.DataSeriesView.CurrentCell.Value.ToString());
            var oldColumnObj = entry.Value;
            using (EditData ec = new EditData(this._customData.CustomColumns.ToLookup(x => x.Key, x => x.Value), oldColumnObj)) {
                ec.StartPosition = FormStartPosition.Manual;
                ec.Location = this.Location;
                if (ec.ShowDialog() == DialogResult.OK) {
                    // On a rename the old key is dropped first. Renaming "A" to "B" leaves only
                    // "B" rather than both.
                    if (ec.ColumnObject.FullTitle != oldColumnObj.FullTitle) {
                        _customData.CustomColumns.Remove(oldColumnObj.FullTitle);
                    }
                    this._customData.CustomColumns[ec.ColumnObject.FullTitle] = ec.ColumnObject;
                }
            }
            this.UpdateView();
        }
        private void removeDataSet(object sender, EventArgs e) {
            if (this.DataSeriesView.CurrentCell == null) { return; }
            // Removes by the displayed key. Dictionary.Remove simply returns false if the key is
            // absent.
            this._customData.CustomColumns.Remove(this.DataSeriesView.CurrentCell.Value.ToString());
            this.UpdateView();
        }
        private void UpdateView() {
            this.DataSeriesView.Rows.Clear();
            // Through null propagation, Count == null is true only when the object or its
            // dictionary is null. An empty dictionary passes and adds no rows, and the earlier
            // Clear leaves the grid empty either way.
            if (this._customData?.CustomColumns?.Count == null) { return; }
            // Keys are sorted with the default string comparer, so row order does not depend on
            // the dictionary's order.
            foreach (var col in this._customData.CustomColumns.Select(x => x.Key).OrderBy(col => col)) {
                this.DataSeriesView.Rows.Add(col);
            }
        }

        /// <summary>
        /// Detaches the handlers wired in the constructor before base disposal tears down the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (this.AddButton != null) { this.AddButton.Click -= this.OnAddButtonClicked; }
            if (this.DeleteButton != null) { this.DeleteButton.Click -= this.removeDataSet; }
            if (this.EditButton != null) { this.EditButton.Click -= this.OnEditButtonClicked; }
            if (this.DoneButton != null) { this.DoneButton.Click -= this.OnDoneButtonClicked; }
            this.FormClosing -= this.CustomDataEditor_FormClosing;

            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the grid on the left, the four buttons stacked at x=224 and the file-name label
        /// above them.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomDataEditor));
            DataSeriesView = new System.Windows.Forms.DataGridView();
            AddButton = new System.Windows.Forms.Button();
            EditButton = new System.Windows.Forms.Button();
            DeleteButton = new System.Windows.Forms.Button();
            DoneButton = new System.Windows.Forms.Button();
            _pathBox = new Label();
            DataSeries = new System.Windows.Forms.DataGridViewTextBoxColumn();

            ((System.ComponentModel.ISupportInitialize)DataSeriesView).BeginInit();
            SuspendLayout();

            //
            // DataSeriesView
            //
            DataSeriesView.AllowUserToAddRows = false;
            DataSeriesView.AllowUserToDeleteRows = false;
            DataSeriesView.AllowUserToResizeColumns = false;
            DataSeriesView.AllowUserToResizeRows = false;
            DataSeriesView.BackgroundColor = System.Drawing.SystemColors.Control;
            DataSeriesView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            DataSeriesView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataSeriesView.Columns.AddRange(
                new DataGridViewColumn[] { DataSeries }
            );
            DataSeriesView.GridColor = System.Drawing.SystemColors.ControlDarkDark;

            DataSeriesView.Location = new System.Drawing.Point(16, 42);
            DataSeriesView.Margin = new System.Windows.Forms.Padding(4);
            DataSeriesView.MultiSelect = false;
            DataSeriesView.Name = "DataSeriesView";
            DataSeriesView.ReadOnly = true;
            DataSeriesView.RowHeadersVisible = false;
            DataSeriesView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            DataSeriesView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            DataSeriesView.Size = new System.Drawing.Size(200, 135);
            DataSeriesView.TabIndex = 0;

            //
            // AddButton
            //
            AddButton.Location = new System.Drawing.Point(224, 42);
            AddButton.Margin = new System.Windows.Forms.Padding(4);
            AddButton.Name = "AddButton";
            AddButton.Size = new System.Drawing.Size(100, 28);
            AddButton.TabIndex = 1;
            AddButton.Text = "Add Point";
            AddButton.UseVisualStyleBackColor = true;

            //
            // EditButton
            //
            EditButton.Location = new System.Drawing.Point(224, 78);
            EditButton.Margin = new System.Windows.Forms.Padding(4);
            EditButton.Name = "EditButton";
            EditButton.Size = new System.Drawing.Size(100, 28);
            EditButton.TabIndex = 2;
            EditButton.Text = "Edit Point";
            EditButton.UseVisualStyleBackColor = true;

            //
            // DeleteButton
            //
            DeleteButton.Location = new System.Drawing.Point(224, 113);
            DeleteButton.Margin = new System.Windows.Forms.Padding(4);
            DeleteButton.Name = "DeleteButton";
            DeleteButton.Size = new System.Drawing.Size(100, 28);
            DeleteButton.TabIndex = 3;
            DeleteButton.Text = "Delete Point";
            DeleteButton.UseVisualStyleBackColor = true;

            //
            // DoneButton
            //
            DoneButton.Location = new System.Drawing.Point(224, 149);
            DoneButton.Margin = new System.Windows.Forms.Padding(4);
            DoneButton.Name = "DoneButton";
            DoneButton.Size = new System.Drawing.Size(100, 28);
            DoneButton.TabIndex = 4;
            DoneButton.Text = "Done";
            DoneButton.UseVisualStyleBackColor = true;

            //
            // PathBox
            //
            _pathBox.AutoSize = true;
            _pathBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)0));
            _pathBox.Location = new System.Drawing.Point(16, 11);
            _pathBox.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            _pathBox.Name = "_pathBox";
            _pathBox.Size = new System.Drawing.Size(47, 24);
            _pathBox.TabIndex = 5;
            _pathBox.Text = "Path";

            //
            // DataSeries
            //
            DataSeries.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            DataSeries.HeaderText = "Data Series";
            DataSeries.Name = "DataSeries";
            DataSeries.ReadOnly = true;
            DataSeries.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            DataSeries.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            //
            // EditRuleForm
            //
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(337, 192);
            Controls.Add(this._pathBox);
            Controls.Add(DoneButton);
            Controls.Add(DeleteButton);
            Controls.Add(EditButton);
            Controls.Add(AddButton);
            Controls.Add(DataSeriesView);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Margin = new System.Windows.Forms.Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EditRuleForm";
            Text = "New Rule";
            ((System.ComponentModel.ISupportInitialize)DataSeriesView).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
