/*
 * Hosts a fixed-size dialog for picking two source logs and an output file, then starting a
 * stitch. The chosen logs and the raw output path live in three fields behind Log1Data, Log2Data
 * and OutputPath. Their setters raise PropertyChanged for the derived name properties, which the
 * bound labels show. Browse buttons hand off to FileBrowseCommand, and the Stitch button checks
 * the paths before calling StitchRunner.Stitch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.Linq.Expressions;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Runtime.Serialization.Json;
using Path = System.IO.Path;
using System.Resources;

namespace LogStitcher
{
    public class MainWindow : Form, IMainWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// The same context is passed to every label binding built in InitializeComponent.
        /// </summary>
        protected readonly ApplicationContext AppContext;
        /// <summary>
        /// Holds the output path as it was set; OutputPath may return it with a different
        /// extension.
        /// </summary>
        protected string HDOLBJEFMKODOCLAJEDAHAJEKCPCEBFLHNCA;
        protected ChatLogInfo JMDBIFIDCMANOFCHMGNDLEPIJFCMAGHMOIBB;
        protected ChatLogInfo PKFNIHCAEJDLAIOHENLDJFNDJFBBFMFCCHKA;

        [method: MethodImpl(MethodImplOptions.NoInlining)]
        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainWindow(ApplicationContext applicationContext)
        {
            AppContext = applicationContext;
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged<TProp>(Expression<Func<MainWindow, TProp>> propExpr)
        {
            // The event name comes from MemberHelper.GetName applied to the lambda, so callers
            // pass o => o.Prop rather than a string literal.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(MemberHelper.GetName(propExpr)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IMainWindow.Show()
        {
            // ShowDialog makes this call block until the window closes.
            ShowDialog();
        }

        public string Log1Name => Log1Data?.FilePath != null ? Path.GetFileName(Log1Data.FilePath) : "";

        public string Log2Name => Log2Data?.FilePath != null ? Path.GetFileName(Log2Data.FilePath) : "";

        public string OutputLogName => Path.GetFileName(OutputPath);

        public string OutputPath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A null or empty path is returned unchanged, with no extension applied.
                if (string.IsNullOrEmpty(HDOLBJEFMKODOCLAJEDAHAJEKCPCEBFLHNCA))
                {
                    return HDOLBJEFMKODOCLAJEDAHAJEKCPCEBFLHNCA;
                }
                // The output takes the first source log's extension, falling back to Log2: a
                // stored "out.txt" with Log1 at "a.log" yields "out.log".
                if (!string.IsNullOrEmpty(Log1Data?.FilePath))
                {
                    return Path.ChangeExtension(HDOLBJEFMKODOCLAJEDAHAJEKCPCEBFLHNCA, Path.GetExtension(Log1Data.FilePath));
                }
                if (!string.IsNullOrEmpty(Log2Data?.FilePath))
                {
                    return Path.ChangeExtension(HDOLBJEFMKODOCLAJEDAHAJEKCPCEBFLHNCA, Path.GetExtension(Log2Data.FilePath));
                }
                return HDOLBJEFMKODOCLAJEDAHAJEKCPCEBFLHNCA;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                HDOLBJEFMKODOCLAJEDAHAJEKCPCEBFLHNCA = value;
                this.OnPropertyChanged((MainWindow o) => o.OutputLogName);
            }
        }

        public ChatLogInfo Log1Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return JMDBIFIDCMANOFCHMGNDLEPIJFCMAGHMOIBB;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Assigning the same instance raises no events. OutputLogName is announced too
                // because its extension depends on this log.
                if (JMDBIFIDCMANOFCHMGNDLEPIJFCMAGHMOIBB == value) return;
                JMDBIFIDCMANOFCHMGNDLEPIJFCMAGHMOIBB = value;
                this.OnPropertyChanged((MainWindow o) => o.Log1Name);
                this.OnPropertyChanged((MainWindow o) => o.OutputLogName);
            }
        }

        public ChatLogInfo Log2Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return PKFNIHCAEJDLAIOHENLDJFNDJFBBFMFCCHKA;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (PKFNIHCAEJDLAIOHENLDJFNDJFBBFMFCCHKA == value) return;
                // OutputLogName follows Log2's extension only while Log1 has no path.
                PKFNIHCAEJDLAIOHENLDJFNDJFBBFMFCCHKA = value;
                this.OnPropertyChanged((MainWindow o) => o.Log2Name);
                this.OnPropertyChanged((MainWindow o) => o.OutputLogName);
            }
        }

        /// <summary>
        /// Both properties are read inside click handlers at click time, so they must be assigned
        /// before a Browse or Stitch click.
        /// </summary>
        public FileBrowseCommand FileBrowseCommand { get; set; }

        public StitchRunner StitchRunner { get; set; }

        /// <summary>
        /// Builds a 3-by-4 table filled row by row: a caption, a bound name label and a Browse
        /// button in each row. Two empty labels in the last row push Stitch into the third column.
        /// Stitch compares the extension-adjusted OutputPath with each source path and refuses on a
        /// match. The later Size and Name assignments override the earlier ClientSize and Name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(282, 253);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainWindow";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            TableLayoutPanel table = null;
            this.Controls.AddRange(new Control[] {
            new TableLayoutPanel() { ColumnCount = 3, RowCount = 4, Size = new Size(349, 125), AutoSize = false }
            .Act((TableLayoutPanel t) => table = t)
            .Act((TableLayoutPanel p) => table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f)))
            .Act((TableLayoutPanel p) => table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f)))
            .Act((TableLayoutPanel p) => table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f)))
            .Act((TableLayoutPanel p) => table.RowStyles.Add(new RowStyle(SizeType.Percent, 24.51923f)))
            .Act((TableLayoutPanel p) => table.RowStyles.Add(new RowStyle(SizeType.Percent, 24.51923f)))
            .Act((TableLayoutPanel p) => table.RowStyles.Add(new RowStyle(SizeType.Percent, 24.51923f)))
            .Act((TableLayoutPanel p) => table.RowStyles.Add(new RowStyle(SizeType.Percent, 24.51923f)))
            .AddRange(new Control[] {
                new Label() { AutoSize = true, Text = "Log 1:", Anchor = AnchorStyles.Left },
                new Label() { AutoSize = true, Text = "", Anchor = AnchorStyles.Left, AutoEllipsis = true }
                .Bind(AppContext).To((Label l) => l.Text).From(() => Log1Name).Apply(),
                new Button() { Text = "&Browse", Anchor = AnchorStyles.Right }
                .Act((Button b) => b.Click += (object o, EventArgs e) => FileBrowseCommand.QueryFileSelection(BrowseType.Log1)),

                new Label() { AutoSize = true, Text = "Log 2:", Anchor = AnchorStyles.Left },
                new Label() { AutoSize = true, Text = "", Anchor = AnchorStyles.Left, AutoEllipsis = true }
                .Bind(AppContext).To((Label l) => l.Text).From(() => Log2Name).Apply(),
                new Button() { Text = "&Browse", Anchor = AnchorStyles.Right }
                .Act((Button b) => b.Click += (object o, EventArgs e) => FileBrowseCommand.QueryFileSelection(BrowseType.Log2)),

                new Label() { AutoSize = true, Text = "Output Log:", Anchor = AnchorStyles.Left },
                new Label() { AutoSize = true, Text = "", Anchor = AnchorStyles.Left, AutoEllipsis = true }
                .Bind(AppContext).To((Label l) => l.Text).From(() => OutputLogName).Apply(),
                new Button() { Text = "Br&owse", Anchor = AnchorStyles.Right }
                .Act((Button b) => b.Click += (object o, EventArgs e) => FileBrowseCommand.QueryFileSelection(BrowseType.Output)),
                new Label() { Text = "" }, new Label() { Text = "" },
                new Button() { Text = "&Stitch", Anchor = AnchorStyles.Right }
                .Act((Button b) => b.Click += (object o, EventArgs e) => {
                    if ((Log1Data != null && Log1Data.FilePath == OutputPath) || (Log2Data != null && Log2Data.FilePath == OutputPath)) {
                        MessageBox.Show("You cannot select one of the source logs as the output log!", "LogStitcher", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    StitchRunner.Stitch();
                })
            })
        });
            this.Size = new System.Drawing.Size(372, 172);
            this.MinimumSize = new System.Drawing.Size(372, 172);
            this.Name = "Form1";
            this.Text = "GW2 Log Stitcher";
            this.ResumeLayout(false);
        }
    }
}
