using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fennoro.Log.Data.CustomDataSets;

namespace Fennoro.Apps.DisplayLog.CustomDataSetMaker {
    partial class EditData {
        private IContainer components;

        #region Windows Form Designer generated code

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditData));
            this._table = new System.Windows.Forms.DataGridView();
            this.DepthFeet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DepthMeters = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._okButton = new System.Windows.Forms.Button();
            this._dataUnits = new System.Windows.Forms.TextBox();
            this._dataType = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._table)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            this._table.AllowUserToResizeColumns = false;
            this._table.AllowUserToResizeRows = false;
            this._table.BackgroundColor = System.Drawing.SystemColors.Control;
            this._table.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this._table.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this._table.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._table.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DepthFeet,
            this.DepthMeters,
            this.Data});
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Calibri", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.MenuHighlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this._table.DefaultCellStyle = dataGridViewCellStyle14;
            this._table.Location = new System.Drawing.Point(12, 47);
            this._table.Name = "_table";
            this._table.RowHeadersWidth = 45;
            this._table.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._table.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._table.Size = new System.Drawing.Size(372, 138);
            this._table.TabIndex = 0;
            this._table.CellMouseClick += this.OnTableCellClicked;
            this._table.CellValidated += this.OnTableCellValidated;
            this._table.CellValidating += this.OnTableCellValidating;
            this._table.RowsRemoved += this.RowsRemoved;
            this._table.KeyDown += this.OnTableKeyDown;
            // 
            // DepthFeet
            // 
            this.DepthFeet.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DepthFeet.HeaderText = "Depth (ft)";
            this.DepthFeet.Name = "DepthFeet";
            this.DepthFeet.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DepthMeters
            // 
            this.DepthMeters.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.DepthMeters.HeaderText = "Depth (m)";
            this.DepthMeters.Name = "DepthMeters";
            this.DepthMeters.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Data
            // 
            this.Data.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Data.HeaderText = "Data";
            this.Data.Name = "Data";
            this.Data.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _okButton
            // 
            this._okButton.Location = new System.Drawing.Point(163, 191);
            this._okButton.Name = "_okButton";
            this._okButton.Size = new System.Drawing.Size(75, 23);
            this._okButton.TabIndex = 1;
            this._okButton.Text = "Okay";
            this._okButton.UseVisualStyleBackColor = true;
            this._okButton.Click += this.OnOkButtonClicked;
            // 
            // _dataUnits
            // 
            this._dataUnits.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this._dataUnits.Location = new System.Drawing.Point(284, 9);
            this._dataUnits.Name = "_dataUnits";
            this._dataUnits.Size = new System.Drawing.Size(100, 26);
            this._dataUnits.TabIndex = 10;
            this._dataUnits.TextChanged += this.OnTextChanged;
            // 
            // _dataType
            // 
            this._dataType.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this._dataType.Location = new System.Drawing.Point(89, 9);
            this._dataType.Name = "_dataType";
            this._dataType.Size = new System.Drawing.Size(100, 26);
            this._dataType.TabIndex = 9;
            this._dataType.TextChanged += this.OnTextChanged;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(195, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 20);
            this.label4.TabIndex = 8;
            this.label4.Text = "Data Units:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(8, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "Data Type:";
            // 
            // EditData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(396, 223);
            this.Controls.Add(this._dataUnits);
            this.Controls.Add(this._dataType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._okButton);
            this.Controls.Add(this._table);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditData";
            this.Text = "DataEntry";
            this.TextChanged += this.OnTextChanged;
            ((System.ComponentModel.ISupportInitialize)(this._table)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private Button _okButton;
        private DataGridView _table;
        private DataGridViewTextBoxColumn DepthFeet;
        private DataGridViewTextBoxColumn DepthMeters;
        private DataGridViewTextBoxColumn Data;
        private TextBox _dataUnits;
        private TextBox _dataType;
        private Label label4;
        private Label label3;
    }
}
