/*
 * Collects a README file, optional autosave files and an output folder in a Windows Forms window,
 * then packs them into one zip archive with the DotNetZip library. Choosing a README or autosave
 * file fills a list with each file in that file's folder that shares its base name and fits a
 * fixed name pattern. The OK handler reads both lists, writes the archive, then clears the lists,
 * paths and labels. The click handlers and OnPaint share the lists and the fileLabels rows:
 * handlers dispose the rows, and the next paint rebuilds them from the lists. OK needs a README
 * choice first, since only that choice fills the data list and sets the default save folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Ionic.Zip; // Requires DotNetZip library

namespace DataPacker
{
    public class PackForm : Form {

        private readonly OpenFileDialog readmeFileDialog;
        private readonly OpenFileDialog autosaveFileDialog;
        private readonly FolderBrowserDialog saveFolderDialog;
        /// <summary>
        /// Full paths gathered from the README's folder. It is null until a README is chosen and
        /// again after a pack, and OK refuses to run while it is null or empty.
        /// </summary>
        private List<string> dataFiles;
        /// <summary>
        /// Full paths gathered by the autosave choice; null or empty means the archive gets no
        /// ausave folder.
        /// </summary>
        private List<string> autosaveFiles;
        private string readmeFilePath;
        private string autosaveFilePath;
        /// <summary>
        /// Rows that OnPaint draws for the listed files. Handlers dispose the rows but never remove
        /// them, so OnPaint rebuilds when every entry is disposed or the list is empty.
        /// </summary>
        private List<Label> fileLabels;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Button chooseReadmeButton;
        private Button okButton;
        private Label readmeFileLabel;
        private Button chooseAutosaveButton;
        private Label optionalLabel;
        private Label autosaveFileLabel;
        private Label readmeHeaderLabel;
        private Button chooseLocationButton;
        private Label saveLocationLabel;
        private Label saveLocationHeaderLabel;

        public PackForm() {
            // Created before InitializeComponent so it exists before the first paint, since
            // OnPaint reads it.
            fileLabels = new List<Label>();
            InitializeComponent();
            Icon = new Icon(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("icon.ico"));
            readmeFileDialog = new OpenFileDialog() {
                Title = "Choose a README file (usually has the REI or REG extension)",
                FileName = "",
                Filter = "Readme Files (*.rei, *.reg)|*.rei;*.reg"
            };
            autosaveFileDialog = new OpenFileDialog() {
                Title = "Choose one of your data files",
                FileName = "",
                Filter = "All Files (*.*)|*.*"
            };
            saveFolderDialog = new FolderBrowserDialog();
        }

        private void ChooseReadmeButton_Click(object sender, EventArgs e) {
            // First, let's try to find a README file
            if(readmeFileDialog.ShowDialog() == DialogResult.OK) {
                // Okay, first clean up the filename texts
                foreach(var label in fileLabels)
                    label.Dispose();
                // Disposing the old rows above lets the next OnPaint rebuild them from the new
                // list.
                readmeFilePath = readmeFileDialog.FileName;
                dataFiles = new List<string>();
                string directory = Path.GetDirectoryName(readmeFilePath);
                foreach(var file in Directory.GetFiles(directory)) {
                    // The README sits in this folder and shares its own base name, so it is listed
                    // too when its name fits. The dots in the pattern match any one character: a
                    // base name of 'abc1xfff' passes, 'abc1x' fails.
                    if(IsPackedWith(file, readmeFilePath, "^.{3}[0-9].fff$")) {
                        dataFiles.Add(file);
                    }
                }
                // DirectoryInfo.Name gives the last folder segment, such as 'data' for a folder
                // ending in \data; any exception falls back to showing the full path.
                try {
                    saveLocationLabel.Text = new DirectoryInfo(directory).Name;
                } catch {
                    saveLocationLabel.Text = directory;
                }
                // This folder becomes the output location unless the user picks another one.
                saveFolderDialog.SelectedPath = directory;
            }
        }

        private void OkButton_Click(object sender, EventArgs e) {
            // First, check if setup is done okay
            if(dataFiles == null || dataFiles.Count == 0) {
                MessageBox.Show("Please select a README file and make sure it has at least one data file (that follows the fff naming convention)", "Uh-oh!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Okay now, let's determine the fate of the location
            string outputPath = Path.ChangeExtension(Path.Combine(saveFolderDialog.SelectedPath, Path.GetFileName(readmeFilePath)), "zip");
            // The archive takes the README's file name with a zip extension inside the chosen
            // folder, so 'abc1xfff.rei' packed into folder 'out' becomes out\abc1xfff.zip. An
            // existing file is deleted only after Yes; any other answer ends the pack with nothing
            // written.
            if(File.Exists(outputPath)) {
                // Ask the user if they want to remove the output file
                if(DialogResult.Yes != MessageBox.Show("Output file " + Path.GetFileName(outputPath) + " already exists. Do you wish to erase the old file and overwrite it? If you press \"No\" I'll still try to preserve the file and if you have data auto-creation enabled it won't generate more data for you.", "Uh-oh!", MessageBoxButtons.YesNo, MessageBoxIcon.Question)) {
                    return;
                }
                File.Delete(outputPath);
            }
            // Begin setting up the zip file
            using (ZipFile zip = new ZipFile(outputPath) { TempFileFolder = Path.GetTempPath() }) {
                // Data files go to the archive root; autosave files go under an ausave folder.
                foreach (string dataFile in dataFiles)
                    zip.AddFile(dataFile, "");
                if(autosaveFiles != null && autosaveFiles.Count > 0) {
                    foreach(string autosaveFile in autosaveFiles)
                        zip.AddFile(autosaveFile, "/ausave/");
                }
                zip.Save();
            }
            MessageBox.Show("Packing Successful... or not, you can't trust this).", "Success!", MessageBoxButtons.OK);
            // State resets to the start, so another pack needs a new README choice; the folder
            // dialog keeps its last path.
            autosaveFiles = null;
            dataFiles = null;
            autosaveFilePath = null;
            readmeFilePath = null;
            autosaveFileLabel.Text = "(Not set)";
            readmeFileLabel.Text = "(Not set)";
            saveLocationLabel.Text = "(Not set)";
            // These disposed rows are not rebuilt, because dataFiles is now null.
            foreach(var label in fileLabels)
                label.Dispose();
        }

        protected override void OnPaint(PaintEventArgs e) {
            // Data rows stack down from just below the README label: the designer puts it at top
            // 46 with height 13, so the first row sits at 64 and, for a 13-pixel row, the next at
            // 82.
            int y = readmeFileLabel.Bottom + 5;
            // The rows are built at the first paint after a choice; the choice handlers dispose them.
            bool build = fileLabels.All(l => l.IsDisposed);
            if(build && dataFiles != null) {
                foreach(string fileName in dataFiles.Select(x => Path.GetFileName(x))) {
                    // A .ctph file's name replaces the README label's text instead of getting its
                    // own row; .ads does the same for the autosave label below.
                    if(Path.GetExtension(fileName).Equals(".ctph", StringComparison.OrdinalIgnoreCase)) {
                        readmeFileLabel.Text = fileName;
                        readmeFileLabel.Size = readmeFileLabel.PreferredSize;
                        continue;
                    }
                    Label fileLabel = new Label() {
                        Left = readmeFileLabel.Left,
                        Top = y,
                        Text = fileName
                    };
                    fileLabel.Size = fileLabel.PreferredSize;
                    // Each row goes into Controls to show it and into fileLabels, so build stays
                    // false on later paints until a handler disposes the rows.
                    Controls.Add(fileLabel);
                    fileLabels.Add(fileLabel);
                    y = fileLabel.Bottom + 5;
                }
            }
            if(build && autosaveFiles != null) {
                // Autosave rows restart below the autosave label, whatever the number of data rows
                // drawn above.
                y = autosaveFileLabel.Bottom + 5;
                foreach (string fileName in autosaveFiles.Select(x => Path.GetFileName(x))) {
                    if (Path.GetExtension(fileName).Equals(".ads", StringComparison.OrdinalIgnoreCase)) {
                        autosaveFileLabel.Text = fileName;
                        autosaveFileLabel.Size = autosaveFileLabel.PreferredSize;
                        continue;
                    }
                    Label fileLabel = new Label() {
                        Left = autosaveFileLabel.Left,
                        Top = y,
                        Text = fileName
                    };
                    fileLabel.Size = fileLabel.PreferredSize;
                    Controls.Add(fileLabel);
                    fileLabels.Add(fileLabel);
                    y = fileLabel.Bottom + 5;
                }
            }
            base.OnPaint(e);
        }

        private void ChooseAutosaveButton_Click(object sender, EventArgs e) {
            // First, let's try to find an autosave file
            if(autosaveFileDialog.ShowDialog() == DialogResult.OK) {
                // Okay, first clean up the filename texts
                foreach(var label in fileLabels)
                    label.Dispose();
                autosaveFilePath = autosaveFileDialog.FileName;
                autosaveFiles = new List<string>();
                foreach (var file in Directory.GetFiles(Path.GetDirectoryName(autosaveFilePath))) {
                    // I'll also add other files that match this pattern as well
                    if(IsPackedWith(file, autosaveFilePath, "^au[0-9]{5}$")) {
                        autosaveFiles.Add(file);
                    }
                }
            }
        }

        /// <summary>
        /// A file goes with the chosen one when it shares its name without extension and that
        /// name follows the naming pattern (the pattern is matched against the name, not the path).
        /// </summary>
        private static bool IsPackedWith(string file, string chosenPath, string pattern) {
            // Both == and Regex.IsMatch without options are case-sensitive, so 'AU00012.ads' does
            // not pair with a chosen 'au00012.dat'.
            string name = Path.GetFileNameWithoutExtension(file);
            return name == Path.GetFileNameWithoutExtension(chosenPath) && Regex.IsMatch(name, pattern);
        }

        private void ChooseLocationButton_Click(object sender, EventArgs e) {
            if(saveFolderDialog.ShowDialog() == DialogResult.OK) {
                try {
                    // Only the label changes here; OK reads SelectedPath directly when it builds
                    // the output path.
                    saveLocationLabel.Text = new DirectoryInfo(saveFolderDialog.SelectedPath).Name;
                } catch {
                    saveLocationLabel.Text = saveFolderDialog.SelectedPath;
                }
                saveLocationLabel.Size = saveLocationLabel.PreferredSize;
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three rows of a choose button with a label at x 112, plus the OK button. The
        /// README and autosave labels serve as the anchors OnPaint stacks file rows under.
        /// </summary>
        private void InitializeComponent() {
            chooseReadmeButton = new Button();
            okButton = new Button();
            readmeFileLabel = new Label();
            chooseAutosaveButton = new Button();
            optionalLabel = new Label();
            autosaveFileLabel = new Label();
            readmeHeaderLabel = new Label();
            chooseLocationButton = new Button();
            saveLocationLabel = new Label();
            saveLocationHeaderLabel = new Label();
            SuspendLayout();
            // 
            // chooseReadmeButton
            // 
            chooseReadmeButton.Location = new Point(12, 41);
            chooseReadmeButton.Name = "chooseReadmeButton";
            chooseReadmeButton.Size = new Size(82, 23);
            chooseReadmeButton.TabIndex = 0;
            chooseReadmeButton.Text = "Choose file...";
            chooseReadmeButton.UseVisualStyleBackColor = true;
            chooseReadmeButton.Click += ChooseReadmeButton_Click;
            // 
            // okButton
            // 
            okButton.Location = new Point(102, 246);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 1;
            okButton.Text = "OK";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += OkButton_Click;
            // 
            // readmeFileLabel
            // 
            readmeFileLabel.AutoSize = true;
            readmeFileLabel.Location = new Point(112, 46);
            readmeFileLabel.Name = "readmeFileLabel";
            readmeFileLabel.Size = new Size(33, 13);
            readmeFileLabel.TabIndex = 2;
            readmeFileLabel.Text = "(Not set)";
            // 
            // chooseAutosaveButton
            // 
            chooseAutosaveButton.Location = new Point(12, 127);
            chooseAutosaveButton.Name = "chooseAutosaveButton";
            chooseAutosaveButton.Size = new Size(82, 23);
            chooseAutosaveButton.TabIndex = 3;
            chooseAutosaveButton.Text = "Choose files...";
            chooseAutosaveButton.UseVisualStyleBackColor = true;
            chooseAutosaveButton.Click += ChooseAutosaveButton_Click;
            // 
            // optionalLabel
            // 
            optionalLabel.AutoSize = true;
            optionalLabel.Location = new Point(29, 153);
            optionalLabel.Name = "optionalLabel";
            optionalLabel.Size = new Size(50, 13);
            optionalLabel.TabIndex = 4;
            optionalLabel.Text = "(Optional)";
            // 
            // autosaveFileLabel
            // 
            autosaveFileLabel.AutoSize = true;
            autosaveFileLabel.Location = new Point(112, 132);
            autosaveFileLabel.Name = "autosaveFileLabel";
            autosaveFileLabel.Size = new Size(33, 13);
            autosaveFileLabel.TabIndex = 5;
            autosaveFileLabel.Text = "(Not set)";
            // 
            // readmeHeaderLabel
            // 
            readmeHeaderLabel.AutoSize = true;
            readmeHeaderLabel.Font = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            readmeHeaderLabel.Location = new Point(112, 9);
            readmeHeaderLabel.Name = "readmeHeaderLabel";
            readmeHeaderLabel.Size = new Size(98, 15);
            readmeHeaderLabel.TabIndex = 6;
            readmeHeaderLabel.Text = "README File";
            // 
            // chooseLocationButton
            // 
            chooseLocationButton.Location = new Point(12, 208);
            chooseLocationButton.Name = "chooseLocationButton";
            chooseLocationButton.Size = new Size(82, 23);
            chooseLocationButton.TabIndex = 7;
            chooseLocationButton.Text = "Choose...";
            chooseLocationButton.UseVisualStyleBackColor = true;
            chooseLocationButton.Click += ChooseLocationButton_Click;
            // 
            // saveLocationLabel
            // 
            saveLocationLabel.AutoSize = true;
            saveLocationLabel.Location = new Point(112, 213);
            saveLocationLabel.Name = "saveLocationLabel";
            saveLocationLabel.Size = new Size(33, 13);
            saveLocationLabel.TabIndex = 8;
            saveLocationLabel.Text = "(Not set)";
            // 
            // saveLocationHeaderLabel
            // 
            saveLocationHeaderLabel.AutoSize = true;
            saveLocationHeaderLabel.Font = new Font("Microsoft Sans Serif", 9.0f, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
            saveLocationHeaderLabel.Location = new Point(112, 187);
            saveLocationHeaderLabel.Name = "saveLocationHeaderLabel";
            saveLocationHeaderLabel.Size = new Size(94, 15);
            saveLocationHeaderLabel.TabIndex = 9;
            saveLocationHeaderLabel.Text = "Save Location";
            // 
            // PackForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 281);
            Controls.Add(saveLocationHeaderLabel);
            Controls.Add(saveLocationLabel);
            Controls.Add(chooseLocationButton);
            Controls.Add(readmeHeaderLabel);
            Controls.Add(autosaveFileLabel);
            Controls.Add(optionalLabel);
            Controls.Add(chooseAutosaveButton);
            Controls.Add(readmeFileLabel);
            Controls.Add(okButton);
            Controls.Add(chooseReadmeButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PackForm";
            Text = "Data file packing... thing";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
