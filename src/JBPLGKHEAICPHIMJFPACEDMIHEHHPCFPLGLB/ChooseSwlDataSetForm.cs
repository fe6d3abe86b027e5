/*
 * Lists the names of either the dissipation-test or the manual water-level datasets from a custom
 * data object in a modal grid dialog, and returns the picked name. The same dialog lets the user
 * delete a dataset or mark one as the default; either change is written back with WriteToFile and
 * the list is redrawn at once. The public Show methods fill the grid and label, and open the
 * dialog if the form is not already visible. The button handlers then use the shared mode flag and
 * grid cell to decide which collection and default to change.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using Fennoro.Log.Data;
using Fennoro.Log.Data.CustomDataSets;

namespace JBPLGKHEAICPHIMJFPACEDMIHEHHPCFPLGLB
{
    /// <summary>
    /// Represents a dialog that is used to pick a custom static water level dataset.
    /// </summary>
    public class ChooseSwlDataSetForm : Form
    {
        /// <summary>
        /// Source of the Swl collections and defaults; delete and set-default change it in place
        /// and persist it through WriteToFile.
        /// </summary>
        private Fennoro.Apps.DisplayLog.CustomDataSetMaker.CustomDataObject customDataObject;
        /// <summary>
        /// Chooses which collection and default the delete and set-default handlers act on. Only
        /// ShowManualDataSets assigns it.
        /// </summary>
        private bool showingManualDataSets;
        /// <summary>
        /// Set by the select handler just before closing with OK; the Show methods return it after
        /// ShowDialog.
        /// </summary>
        private string selectedDataSet;
        private System.ComponentModel.IContainer components;
        private DataGridView dataSetGrid;
        private Button selectButton;
        private Button deleteButton;
        private Button cancelButton;
        private Label titleLabel;
        private DataGridViewTextBoxColumn nameColumn;
        private Label defaultLabel;
        private Button setDefaultButton;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChooseSwlDataSetForm" />
        /// class.
        /// </summary>
        /// <param name="customDataObject">
        /// The custom data object from which the water level datasets should
        /// be taken from.
        /// </param>
        public ChooseSwlDataSetForm(Fennoro.Apps.DisplayLog.CustomDataSetMaker.CustomDataObject customDataObject)
        {
            HIKHOFDCAAEGPINKMHKLFLEIDOIPBDFHGMGA.IMJEMHHPBDGJOOICBKEJELKPIAIPPCJKIAIN.IMMEKDNGICJFDONLJNIBMOGMGCMCFCJNFBIE();
            InitializeComponent();

            // The title is the looked-up prefix followed by the file name only, without its
            // directory.
            titleLabel.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61278) + Path.GetFileName(customDataObject.FilePath);

            this.customDataObject = customDataObject;

            // Set-default is wired inside InitializeComponent instead, so only these three
            // handlers are attached here.
            deleteButton.Click += DeleteButton_Click;
            selectButton.Click += SelectButton_Click;
            cancelButton.Click += CancelButton_Click;
        }

        /// <summary>
        /// Shows the dialog with all dissipation test datasets listed.
        /// </summary>
        /// <returns>
        /// The name of the selected dissipation test dataset, or <c>null</c>, if the
        /// dialog was cancelled.
        /// </returns>
        public string ShowDissipationTestDataSets()
        {
            dataSetGrid.Rows.Clear();

            // Falls back to a looked-up text when Swl is null or no default is set, so the label
            // is filled in either case.
            defaultLabel.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61294) + (customDataObject.Swl?.DefaultDissipationTestSwlDataSet ?? EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61316));

            // With no datasets the method returns null before any dialog opens. The grid is
            // already cleared, so a refresh after deleting the last entry leaves it empty.
            if ((customDataObject.Swl?.DissipationTestDataSets?.Count ?? 0) == 0)
            {
                return null;
            }

            // Only the dictionary keys are shown; the SwlDataSet values are not read here.
            foreach (KeyValuePair<string, SwlDataSet> dataSet in customDataObject.Swl.DissipationTestDataSets)
            {
                dataSetGrid.Rows.Add(new object[] {dataSet.Key});
            }

            // The delete handler calls this method again while the dialog is open. In that case
            // the grid has just been refilled and the method returns without opening a second
            // modal dialog.
            if (Visible)
            {
                return null;
            }

            if (ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            // Null if the dialog closed without OK; otherwise the name chosen by the select
            // handler.
            return selectedDataSet;
        }

        /// <summary>
        /// Shows the dialog with all manual water level datasets listed.
        /// </summary>
        /// <returns>
        /// The name of the selected manual dataset, or <c>null</c>, if the
        /// dialog was cancelled.
        /// </returns>
        public string ShowManualDataSets()
        {
            // Set before the early returns so the handlers act on manual datasets even when the
            // list is empty.
            showingManualDataSets = true;

            dataSetGrid.Rows.Clear();

            defaultLabel.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61332) + (customDataObject.Swl?.DefaultManualSwlDataSet ?? EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61354));

            if ((customDataObject.Swl?.ManualDataSets?.Count ?? 0) == 0)
            {
                return null;
            }

            foreach (KeyValuePair<string, IList<ManualSwlData>> dataSet in customDataObject.Swl.ManualDataSets)
            {
                dataSetGrid.Rows.Add(new object[] {dataSet.Key});
            }

            if (Visible)
            {
                return null;
            }

            if (ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            return selectedDataSet;
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (dataSetGrid.CurrentCell != null)
            {

                if (showingManualDataSets)
                {
                    // The grid has one read-only column, so the current cell holds the dataset
                    // name used as the dictionary key.
                    string dataSetName = dataSetGrid.CurrentCell.Value.ToString();

                    customDataObject.Swl.ManualDataSets.Remove(dataSetName);

                    // The default is cleared when it names the removed set, so it does not point
                    // to a dataset that no longer exists.
                    if (customDataObject.Swl.DefaultManualSwlDataSet == dataSetName)
                    {
                        customDataObject.Swl.DefaultManualSwlDataSet = null;
                    }

                    // The change is saved before the refresh. Re-running the Show method while the
                    // form is visible only redraws the grid and label.
                    customDataObject.WriteToFile();

                    ShowManualDataSets();
                }
                else
                {
                    string dataSetName = dataSetGrid.CurrentCell.Value.ToString();

                    customDataObject.Swl.DissipationTestDataSets.Remove(dataSetName);

                    if (customDataObject.Swl.DefaultDissipationTestSwlDataSet == dataSetName)
                    {
                        customDataObject.Swl.DefaultDissipationTestSwlDataSet = null;
                    }

                    customDataObject.WriteToFile();

                    ShowDissipationTestDataSets();
                }
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Cancel makes ShowDialog return a result other than OK, so the Show method returns
            // null.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void SelectButton_Click(object sender, EventArgs e)
        {
            if (dataSetGrid.CurrentCell != null)
            {
                // The result is set before Close so that ShowDialog returns OK. The name is stored
                // before Close, so the Show method can read it once ShowDialog returns.
                DialogResult = DialogResult.OK;

                selectedDataSet = dataSetGrid.CurrentCell.Value.ToString();

                Close();
            }
        }

        private void SetDefaultButton_Click(object sender, EventArgs e)
        {
            if (dataSetGrid.CurrentCell != null)
            {
                if (showingManualDataSets)
                {
                    customDataObject.Swl.DefaultManualSwlDataSet
                        = dataSetGrid.CurrentCell.Value.ToString();

                    // The label is rebuilt in the same way as in ShowManualDataSets so that it
                    // shows the new default at once.
                    defaultLabel.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61370) + (customDataObject.Swl?.DefaultManualSwlDataSet ?? EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61392));
                }
                else
                {
                    customDataObject.Swl.DefaultDissipationTestSwlDataSet
                        = dataSetGrid.CurrentCell.Value.ToString();

                    defaultLabel.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61408) + (customDataObject.Swl?.DefaultDissipationTestSwlDataSet ?? EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61430));
                }

                // Saves the new default immediately, even if the dialog is later cancelled.
                customDataObject.WriteToFile();
            }
        }

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // Controls added to the form are disposed through the base class; only the designer
            // container is released here.
            if (disposing && components != null)
                components.Dispose();
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out one grid column, with single selection and CellSelect, so CurrentCell is the
        /// name cell the handlers read. The buttons sit in a column to the right in the order
        /// set-default, select, delete and cancel.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(
                typeof(ChooseSwlDataSetForm));

            dataSetGrid = new System.Windows.Forms.DataGridView();
            nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            selectButton = new System.Windows.Forms.Button();
            deleteButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            titleLabel = new System.Windows.Forms.Label();
            defaultLabel = new System.Windows.Forms.Label();
            setDefaultButton = new System.Windows.Forms.Button();

            ((System.ComponentModel.ISupportInitialize)(dataSetGrid)).BeginInit();

            SuspendLayout();

            dataSetGrid.AllowUserToAddRows = false;
            dataSetGrid.AllowUserToDeleteRows = false;
            dataSetGrid.AllowUserToResizeColumns = false;
            dataSetGrid.AllowUserToResizeRows = false;
            dataSetGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            dataSetGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataSetGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataSetGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            nameColumn});
            dataSetGrid.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            dataSetGrid.Location = new System.Drawing.Point(12, 52);
            dataSetGrid.MultiSelect = false;
            dataSetGrid.Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61446);
            dataSetGrid.ReadOnly = true;
            dataSetGrid.RowHeadersVisible = false;
            dataSetGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataSetGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            dataSetGrid.Size = new System.Drawing.Size(150, 110);
            dataSetGrid.TabIndex = 0;

            nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            nameColumn.HeaderText = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61478);
            nameColumn.Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61504);
            nameColumn.ReadOnly = true;
            nameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            selectButton.Location = new System.Drawing.Point(168, 81);
            selectButton.Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61528);
            selectButton.Size = new System.Drawing.Size(75, 23);
            selectButton.TabIndex = 2;
            selectButton.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61552);
            selectButton.UseVisualStyleBackColor = true;

            deleteButton.Location = new System.Drawing.Point(168, 110);
            deleteButton.Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61564);
            deleteButton.Size = new System.Drawing.Size(75, 23);
            deleteButton.TabIndex = 3;
            deleteButton.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61592);
            deleteButton.UseVisualStyleBackColor = true;

            cancelButton.Location = new System.Drawing.Point(168, 139);
            cancelButton.Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61608);
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 4;
            cancelButton.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61636);
            cancelButton.UseVisualStyleBackColor = true;

            titleLabel.AutoSize = true;
            titleLabel.Font = new System.Drawing.Font(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61652), 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            titleLabel.Location = new System.Drawing.Point(12, 9);
            titleLabel.Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61696);
            titleLabel.Size = new System.Drawing.Size(38, 18);
            titleLabel.TabIndex = 5;
            titleLabel.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61716);

            defaultLabel.AutoSize = true;
            defaultLabel.Font = new System.Drawing.Font(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61728), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            defaultLabel.Location = new System.Drawing.Point(12, 29);
            defaultLabel.Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61772);
            defaultLabel.Size = new System.Drawing.Size(46, 15);
            defaultLabel.TabIndex = 6;
            defaultLabel.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61798);

            setDefaultButton.Location = new System.Drawing.Point(168, 52);
            setDefaultButton.Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61816);
            setDefaultButton.Size = new System.Drawing.Size(75, 23);
            setDefaultButton.TabIndex = 7;
            setDefaultButton.Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61856);
            setDefaultButton.UseVisualStyleBackColor = true;
            setDefaultButton.Click += SetDefaultButton_Click;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(253, 174);
            Controls.Add(setDefaultButton);
            Controls.Add(defaultLabel);
            Controls.Add(titleLabel);
            Controls.Add(cancelButton);
            Controls.Add(deleteButton);
            Controls.Add(selectButton);
            Controls.Add(dataSetGrid);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61882))));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61906);
            Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG( 61936);

            ((System.ComponentModel.ISupportInitialize)(dataSetGrid)).EndInit();

            ResumeLayout(false);
            PerformLayout();
        }
    }
}
