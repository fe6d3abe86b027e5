/*
 * Shows a modal WinForms dialog that lists the shear-wave data set names held by a
 * CustomDataObject and lets the user load, delete or make one the default. GetShearWaveTestData
 * fills the grid and opens the dialog. The Load handler stores the chosen name and closes with OK,
 * and the caller then gets that name back. Delete and Make Default change the shared object and
 * write it to file at once. Delete refills the grid by calling GetShearWaveTestData again.
 */
namespace Fennoro.Apps.DisplayLog.CustomDataSetMaker
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ShearWaveDataEditor : Form
    {
        private CustomDataObject _customDataObject;

        /// <summary>
        /// Name picked by Load; GetShearWaveTestData returns it only when the dialog closes with
        /// OK.
        /// </summary>
        private string _saveName;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.DataGridView DataSeriesView;

        private System.Windows.Forms.Button LoadButton;

        private System.Windows.Forms.Button DeleteButton;

        /// <summary>
        /// The new modifier hides Form.CancelButton, so assigning this member sets only this field
        /// and not the form's own cancel-button property.
        /// </summary>
        private new System.Windows.Forms.Button CancelButton;

        private System.Windows.Forms.Label _pathBox;

        private System.Windows.Forms.DataGridViewTextBoxColumn DataSeries;

        private System.Windows.Forms.Label _defaultBox;

        private System.Windows.Forms.Button _makeDefaultButton;
        
        public ShearWaveDataEditor(CustomDataObject customDataObject)
        {
            this.InitializeComponent();
            // Only the file name part is shown, so "dir/sets.json" becomes "Path: sets.json".
            this._pathBox.Text = $"Path: {System.IO.Path.GetFileName(customDataObject.FilePath)}";
            this._customDataObject = customDataObject;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            this.LoadButton.Click += new System.EventHandler(this.LoadButtonClicked);
            this.CancelButton.Click += new System.EventHandler(this.CancelButtonClicked);
        }

        public string GetShearWaveTestData()
        {
            this.DataSeriesView.Rows.Clear();
            this._defaultBox.Text = "Default: " + (this._customDataObject.ShearWave?.DefaultDataSet ?? "None");

            // A null ShearWave or a null or empty set collection counts as zero, and the method
            // returns null without opening the dialog.
            if ((this._customDataObject.ShearWave?.ShearWaveDataSets?.Count ?? 0) == 0)
            {
                return null;
            }

            foreach (var kvp in _customDataObject.ShearWave.ShearWaveDataSets)
            {
                this.DataSeriesView.Rows.Add(new[] {kvp.Key});
            }

            // When the delete handler calls this method, the dialog is already open, so only the
            // rows and label are refreshed and the null result is ignored.
            if (this.Visible)
            {
                return null;
            }

            if (this.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            return this._saveName;
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (this.DataSeriesView.CurrentCell != null)
            {
                var saveName = this.DataSeriesView.CurrentCell.Value.ToString();
                this._customDataObject.ShearWave.ShearWaveDataSets.Remove(saveName);
                // The default is cleared when its set is removed, so it never names a set that is
                // gone.
                if (this._customDataObject.ShearWave.DefaultDataSet == saveName)
                {
                    this._customDataObject.ShearWave.DefaultDataSet = null;
                }

                this._customDataObject.WriteToFile();

                this.GetShearWaveTestData();
            }
        }

        private void CancelButtonClicked(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void LoadButtonClicked(object sender, EventArgs e)
        {
            if (this.DataSeriesView.CurrentCell != null)
            {
                // DialogResult is set before Close so that ShowDialog returns OK and
                // GetShearWaveTestData hands back _saveName.
                this.DialogResult = DialogResult.OK;
                this._saveName = this.DataSeriesView.CurrentCell.Value.ToString();
                this.Close();
            }
        }

        private void _setDefaultClicked(object sender, EventArgs e)
        {
            if (this.DataSeriesView.CurrentCell != null)
            {
                // The dialog stays open; the new default is written to file right away.
                this._customDataObject.ShearWave.DefaultDataSet = this.DataSeriesView.CurrentCell.Value.ToString();
                this._defaultBox.Text = "Default: " + (this._customDataObject.ShearWave?.DefaultDataSet ?? "None");
                 this._customDataObject.WriteToFile();
            }
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShearWaveDataEditor));
            this.DataSeriesView = new System.Windows.Forms.DataGridView();
            this.DataSeries = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LoadButton = new System.Windows.Forms.Button();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this._pathBox = new System.Windows.Forms.Label();
            this._defaultBox = new System.Windows.Forms.Label();
            this._makeDefaultButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.DataSeriesView)).BeginInit();
            this.SuspendLayout();
            // 
            // DataSeriesView
            // 
            this.DataSeriesView.AllowUserToAddRows = false;
            this.DataSeriesView.AllowUserToDeleteRows = false;
            this.DataSeriesView.AllowUserToResizeColumns = false;
            this.DataSeriesView.AllowUserToResizeRows = false;
            this.DataSeriesView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DataSeriesView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DataSeriesView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataSeriesView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DataSeries});
            this.DataSeriesView.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.DataSeriesView.Location = new System.Drawing.Point(12, 52);
            this.DataSeriesView.MultiSelect = false;
            this.DataSeriesView.Name = "DataSeriesView";
            this.DataSeriesView.ReadOnly = true;
            this.DataSeriesView.RowHeadersVisible = false;
            this.DataSeriesView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.DataSeriesView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataSeriesView.Size = new System.Drawing.Size(150, 110);
            this.DataSeriesView.TabIndex = 0;
            // 
            // DataSeries
            // 
            this.DataSeries.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DataSeries.HeaderText = "Data Series";
            this.DataSeries.Name = "DataSeries";
            this.DataSeries.ReadOnly = true;
            this.DataSeries.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.DataSeries.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // LoadButton
            // 
            this.LoadButton.Location = new System.Drawing.Point(168, 81);
            this.LoadButton.Name = "LoadButton";
            this.LoadButton.Size = new System.Drawing.Size(75, 23);
            this.LoadButton.TabIndex = 2;
            this.LoadButton.Text = "Load";
            this.LoadButton.UseVisualStyleBackColor = true;
            // 
            // DeleteButton
            // 
            this.DeleteButton.Location = new System.Drawing.Point(168, 110);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(75, 23);
            this.DeleteButton.TabIndex = 3;
            this.DeleteButton.Text = "Delete";
            this.DeleteButton.UseVisualStyleBackColor = true;
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(168, 139);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 4;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            // 
            // _pathBox
            // 
            this._pathBox.AutoSize = true;
            this._pathBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._pathBox.Location = new System.Drawing.Point(12, 9);
            this._pathBox.Name = "_pathBox";
            this._pathBox.Size = new System.Drawing.Size(38, 18);
            this._pathBox.TabIndex = 5;
            this._pathBox.Text = "Path:";
            // 
            // _defaultBox
            // 
            this._defaultBox.AutoSize = true;
            this._defaultBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._defaultBox.Location = new System.Drawing.Point(12, 29);
            this._defaultBox.Name = "_defaultBox";
            this._defaultBox.Size = new System.Drawing.Size(46, 15);
            this._defaultBox.TabIndex = 6;
            this._defaultBox.Text = "Default:";
            // 
            // _makeDefaultButton
            // 
            this._makeDefaultButton.Location = new System.Drawing.Point(168, 52);
            this._makeDefaultButton.Name = "_makeDefaultButton";
            this._makeDefaultButton.Size = new System.Drawing.Size(75, 23);
            this._makeDefaultButton.TabIndex = 7;
            this._makeDefaultButton.Text = "Make Default";
            this._makeDefaultButton.UseVisualStyleBackColor = true;
            this._makeDefaultButton.Click += new System.EventHandler(this._setDefaultClicked);
            // 
            // ShearWaveDataEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(253, 174);
            this.Controls.Add(this._makeDefaultButton);
            this.Controls.Add(this._defaultBox);
            this.Controls.Add(this._pathBox);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.LoadButton);
            this.Controls.Add(this.DataSeriesView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShearWaveDataEditor";
            this.Text = "Shear Wave Test Data Loader/Editor";
            ((System.ComponentModel.ISupportInitialize)(this.DataSeriesView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
