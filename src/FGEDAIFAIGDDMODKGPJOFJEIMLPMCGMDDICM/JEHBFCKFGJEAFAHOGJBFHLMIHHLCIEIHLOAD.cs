/*
 * A window that loads several log files, draws one chosen data column from each as a line against
 * column 0, and adds a thick line holding their pointwise average. Three stores are kept in step
 * by file path: the logs list, the grid rows (name plus a hidden path) and one graph line per log.
 * Importing fills all three, and removing a grid row or a graph line empties all three. Changing
 * the series refills every log line and recomputes the average. Closing passes the logs to the
 * exporter and clears the form only when the export reports success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Fennoro.Components.Graphing;
using Fennoro.Log.Data;

using Microsoft.Practices.Unity;

using MELTALIO;
using DRARENEX;
using GARRARIX;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;
// The series log the form averages: a log read from a file (the .dat/hdf5 file log), whose rows hold the series.
using BJAJEFGFPLOMGHOOJPDOELJNMPFFHLFLNOKP = IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI.EMGDDCODHLNJMODGGGBOBOMDFLKCBIOAGNGN;
namespace FGEDAIFAIGDDMODKGPJOFJEIMLPMCGMDDICM
{
    public class JEHBFCKFGJEAFAHOGJBFHLMIHHLCIEIHLOAD : Form
    {
    	private SingleLineGraph averageGraph;
    	/// <summary>
    	/// Loaded logs; each FilePath appears at most once, because import skips paths already
    	/// present.
    	/// </summary>
    	private List<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG> logs;
    	/// <summary>
    	/// Starting folder for the open dialog, also passed to the exporter on close.
    	/// </summary>
    	private readonly String logDirectory;
    	private global::System.ComponentModel.IContainer components;
    	private StackedLineGraph stackedGraph;
    	private Button importButton;
    	private DataGridView logGrid;
    	private Button closeButton;
    	private Button removeButton;
    	private Button clearButton;
    	private DataGridViewTextBoxColumn nameColumn;
    	private DataGridViewTextBoxColumn pathColumn;
    	private ComboBox seriesComboBox;
    	
    	[MethodImpl(MethodImplOptions.NoInlining)]
    	public JEHBFCKFGJEAFAHOGJBFHLMIHHLCIEIHLOAD(String directory):base()
    	{
    	  logs=new List<NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG>();
    	  logDirectory=directory;
    	  InitializeComponent();
    	  // Runs after InitializeComponent because stackedGraph is created there; the axis
    	  // settings below then override the designer values.
    	  averageGraph = stackedGraph.AddGraph();
    	  IGraphLine pen1 = averageGraph.GraphLines.Add();
    	  // The average line is later found by this exact name, so UpdateAverage and
    	  // ClearButton_Click must use the same text.
    	  pen1.Name = "VCL: ";
    	  pen1.LineWidth = 5f;
    	  averageGraph.GraphLines.ItemRemoved += GraphLines_ItemRemoved;
    	  stackedGraph.XAxisVertical = true;
    	  stackedGraph.XAxis.Text = "Pelraro: ";
    	  stackedGraph.XAxis.Max = 1;
    	  averageGraph.GridXSpacing = 0.1f;
    	  foreach (ColumnType ct in MOIDJDDPAIKGMOKIBMAKOAPCLBPJBFEHFAMH.PCLNNFKLGLBLNBHCBBKJCFKAGFIBIEGNJBGB().NMOHLPBLKJHOFCELBNGPJLPKGOEMHFDEKDPP())
    	  {
    	    // Throughout the form, the combo index plus one is used as the data column, leaving
    	    // column 0 as the x value.
    	    if(ct.ToString()!="Timestamp")
    	      seriesComboBox.Items.Add(ct.ToString());
    	  }
    	  seriesComboBox.SelectedIndex=0;
    	  // Subscribed only after SelectedIndex is set, so the initial selection does not trigger
    	  // a refill with no logs loaded.
    	  seriesComboBox.SelectedIndexChanged += SeriesComboBox_SelectedIndexChanged;
    	}
    	[MethodImpl(MethodImplOptions.NoInlining)]
    	void SeriesComboBox_SelectedIndexChanged(object sender,EventArgs e)
    	{
    	  foreach (NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log in logs)
    	  {
    	    var pen1 = averageGraph.GraphLines.Where(x=>x.FilePath==log.FilePath).First();
    	    pen1.Clear();
    	    FillLine(pen1,log,seriesComboBox.SelectedIndex+1);
    	  }
    	  UpdateAverage();
    	}
    	[MethodImpl(MethodImplOptions.NoInlining)]
    	void GraphLines_ItemRemoved(object sender,ADDPCNAGLKJJJPHMONJECLGPFAOLEMMLKJFM.LCEDCJADKNNEAPFJEMLAPKCBOECIBBDGDMII<IGraphLine> e)
    	{
    	  // Cells[1] is the hidden path column, which matches grid rows to graph lines.
    	  logs.RemoveAll(x=>x.FilePath==e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF().FilePath);
    	  logGrid.Rows.Remove(logGrid.Rows.Cast<DataGridViewRow>().Where(x=>x.Cells[1].Value.ToString()==e.NCDBKLBPMOENHIHOIIEIIOFAPKEBKCOFEBLF().FilePath).First());
    	  UpdateAverage();
    	}
    	[MethodImpl(MethodImplOptions.NoInlining)]
    	public JEHBFCKFGJEAFAHOGJBFHLMIHHLCIEIHLOAD():this(""){}
    	[MethodImpl(MethodImplOptions.NoInlining)]
    	void ImportButton_Click(object sender,EventArgs e)
    	{
    	  OpenFileDialog ofd = new OpenFileDialog();
    	  ofd.InitialDirectory = logDirectory;
    	  ofd.CheckFileExists=true;
    	  ofd.Multiselect=true;
    	  ofd.Filter="All logs|*.xml;*.hdf5|Legacy Logs|*.xml|Pelraro Logs|*.hdf5";
    	  using (OpenFileDialog dialog = ofd)
    	  {
    	    if (dialog.ShowDialog() == DialogResult.Cancel)
    	      return;

    	    OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG opener = NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.PMMFGJDHOFODKAHEAOMCDNGNBFMPHCBMMPDH().Resolve(typeof(OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG),"") as OGOEKBKLOLPPALDKHIHMKOALENCLBOEMEOIG;
    	    foreach (String path in dialog.FileNames)
    	    {
    	      // Duplicate paths are skipped silently, so re-importing a file adds nothing.
    	      if (!logs.Select(x=>x.FilePath).Contains(path))
    	      {
    	        String name = Path.GetFileNameWithoutExtension(path);
    	        NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log;
    	        // Only .xml (any case) uses the first opener method; every other extension goes to
    	        // the typed opener.
    	        if (Path.GetExtension(path).ToUpper()==".XML")
    	          log = opener.NPHELJPBDNDDGABCGHNOLJAPABBPAMOONHKG(path);
    	        else
    	          log = opener.CLKGGDAIIJFOJBAGKLHMNDIAIGCHLJABLBDG(path, LogType.Pelraro);
    	        // A failed or wrongly typed log shows a message and the loop moves to the next
    	        // selected file.
    	        if (log==null||!(log is BJAJEFGFPLOMGHOOJPDOELJNMPFFHLFLNOKP))
    	        {
    	          MessageBox.Show(String.Format("{0} is not a readable series log.",name),"Error",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
    	          continue;
    	        }
    	        logGrid.Rows.Add(new Object[]{name,path});
    	        logs.Add(log);
    	        IGraphLine pen = averageGraph.GraphLines.Add();
    	        pen.Name = name;
    	        pen.FilePath = path;
    	        FillLine(pen,log,seriesComboBox.SelectedIndex+1);
    	      }
    	    }
    	  }
    	  // The average is recomputed once after the whole batch rather than once per file.
    	  UpdateAverage();
    	}
    	[MethodImpl(MethodImplOptions.NoInlining)]
    	void UpdateAverage()
    	{
    	  IGraphLine all_series = averageGraph.GraphLines.Where(x=>x.Name=="VCL: ").First();
    	  all_series.Clear();
    	  if (logs.Count > 0)
    	  {
    	    // Only rows present in every log are averaged: logs with 3 and 5 rows give 3 points.
    	    int l =logs.Select(x=>x.DataTable.Count).Min();
    	    for (int i=0;i<l;i++)
    	    {
    	      // Logs lacking the chosen column yield NaN, which is then filtered out. For example,
    	      // values 2, NaN and 4 average to 3, and a row with no values at all gets NaN.
    	      IEnumerable<float> cont = logs.Select(x=>x.DataTable[i].Values.Count <= seriesComboBox.SelectedIndex+1 ?
	                                                                               Single.NaN : x.DataTable[i][seriesComboBox.SelectedIndex+1]).Where(x=>!Single.IsNaN(x));
    	      ((IDictionary<float,float>)all_series).Add(logs.First().DataTable[i][0],cont.Count() > 0 ?
	                     cont.Average() : Single.NaN);
    	    }
    	  }
    	  averageGraph.AutoScale();
    	}
    	[MethodImpl(MethodImplOptions.NoInlining)]
    	void CloseButton_Click(object sender,EventArgs e)
    	{
    	  if(DisplayLog.Export.LogDataExporter.SaveAveragedLogData(logs,logDirectory))
    	    ClearButton_Click(sender,e);
    	  else
    	    MessageBox.Show("You have unsaved changes. Do you want to move on?","Unsaved Changes",MessageBoxButtons.OK,MessageBoxIcon.Error);
    	}
    	[MethodImpl(MethodImplOptions.NoInlining)]
    	void ClearButton_Click(object sender,EventArgs e)
    	{
    	  logs.Clear();
    	  logGrid.Rows.Clear();
    	  averageGraph.GraphLines.Clear();
    	  IGraphLine pen1 = averageGraph.GraphLines.Add();
    	  pen1.Name = "VCL: ";
    	  pen1.LineWidth = 5f;
    	}
    	[MethodImpl(MethodImplOptions.NoInlining)]
    	void RemoveButton_Click(object sender,EventArgs e)
    	{

    	  if(logGrid.SelectedRows.Count==0)
    	    return;
    	  // Detached so that removing lines here does not re-enter GraphLines_ItemRemoved, which
    	  // would look for a grid row already removed and fail on First().
    	  this.averageGraph.GraphLines.ItemRemoved -= GraphLines_ItemRemoved;
    	  foreach (DataGridViewRow v in logGrid.SelectedRows)
    	  {
    	    logs.RemoveAll(x=>x.FilePath==v.Cells[1].Value.ToString());
    	    logGrid.Rows.Remove(logGrid.Rows.Cast<DataGridViewRow>().Where(x=>x.Cells[1].Value.ToString()==v.Cells[1].Value.ToString()).First());
    	    foreach (IGraphLine pen in averageGraph.GraphLines.Where(x=>x.FilePath==v.Cells[1].Value.ToString()).ToArray())
    	      averageGraph.GraphLines.Remove(pen);
    	  }
    	  UpdateAverage();
    	  this.averageGraph.GraphLines.ItemRemoved += GraphLines_ItemRemoved;
    	}
    	[MethodImpl(MethodImplOptions.NoInlining)]
    	void FillLine(IGraphLine pen,NOPADJPIAJLDPBKGAJGALOCJIEDPNFKOODBG log,int series_idx)
    	{
    	  // The column count is read from row 0 only; if the series is absent there, the line
    	  // stays empty.
    	  if (log.DataTable[0].Values.Count<=series_idx)
    	    return;
    	  foreach (FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL line in log.DataTable)
    	    ((IDictionary<float,float>)pen).Add(line[0], line[series_idx]);
    	}
    	[MethodImpl(MethodImplOptions.NoInlining)]
    	protected override void Dispose(bool disposing)
    	{
    	  // Detached before the graph is disposed, so the graph no longer calls back into this
    	  // form during teardown.
    	  this.averageGraph.GraphLines.ItemRemoved -= GraphLines_ItemRemoved;
    	  averageGraph.Dispose();
    	  if (disposing && components != null)
    	    components.Dispose();
    	  base.Dispose(disposing);
    	}
    	/// <summary>
    	/// Builds the controls: the graph on the left, the log grid and buttons on the right, and
    	/// the series combo at the bottom left.
    	/// </summary>
    	[MethodImpl(MethodImplOptions.NoInlining)]
    	void InitializeComponent()
    	{
    		OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO graphuserpermissions = new OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO();
    		NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ suspendscalepermissions = new NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ();
    		NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ printoutpermissions = new NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ();
    		KGHBJPAJPGNJBAEFJFOFAGHJHEMFLBIELCDL xaxispermissions = new KGHBJPAJPGNJBAEFJFOFAGHJHEMFLBIELCDL();
    		NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI yaxispermissions = new NIKGOBLNNGCPPEBLBGCIHFPNHHGEBJKAKPOI();
    		MPBICMJOKOPGDJOIAJLCAPNGIIFALNLFHAHK gridpermissions = new MPBICMJOKOPGDJOIAJLCAPNGIIFALNLFHAHK();
    		NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ mouseedit = new NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ();
    		NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ markeroption = new NPFOMFHNJINDFFBLPOBBLLAGOKDNKIMLIJFJ();
    		ComponentResourceManager resources = new ComponentResourceManager(typeof(JEHBFCKFGJEAFAHOGJBFHLMIHHLCIEIHLOAD));
    		this.stackedGraph = new StackedLineGraph();
    		this.importButton = new Button();
    		this.logGrid = new DataGridView();
    		this.nameColumn = new DataGridViewTextBoxColumn();
    		this.pathColumn = new DataGridViewTextBoxColumn();
    		this.closeButton = new Button();
    		this.removeButton = new Button();
    		this.clearButton = new Button();
    		this.seriesComboBox = new ComboBox();
    		((ISupportInitialize)(this.logGrid)).BeginInit();
    		this.SuspendLayout();
    		// 
    		// ygStackedLineGraph1
    		// 
    		this.stackedGraph.AltXAxis.CustomFormatter = null;
    		this.stackedGraph.AltXAxis.Exponent = 0;
    		this.stackedGraph.AltXAxis.ExponentIsAuto = true;
    		this.stackedGraph.AltXAxis.ForeColor = SystemColors.ControlText;
    		this.stackedGraph.AltXAxis.Max = 10F;
    		this.stackedGraph.AltXAxis.Min = 0F;
    		this.stackedGraph.AltXAxis.Precision = 0;
    		this.stackedGraph.AltXAxis.Text = "";
    		this.stackedGraph.AltXAxis.UnitText = "";
    		this.stackedGraph.AltXAxis.UsesAutoPrecision = true;
    		this.stackedGraph.AltXAxis.Visible = false;
    		this.stackedGraph.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom) 
    					| AnchorStyles.Left) 
    					| AnchorStyles.Right);
    		this.stackedGraph.DrawAltOffset = new SizeF(0F, 0F);
    		// (the designer reset here to null, its default, a property the built graph does not have:) this.stackedGraph.HDFFBBDGCDOLANOFMKNOIBLMFOLAIFFAOFLL(null);
    		this.stackedGraph.DrawOffsetOverride = false;
    		this.stackedGraph.DrawPriOffset = new SizeF(0F, 0F);
    		this.stackedGraph.ElevationMode = false;
    		this.stackedGraph.FrameVisible = true;
    		this.stackedGraph.GraphBackColor = Color.White;
    		this.stackedGraph.GridColor = Color.DarkGray;
    		this.stackedGraph.GridVisible = true;
    		this.stackedGraph.GridXSpacing = -1F;
    		this.stackedGraph.GridYSpacing = -1F;
    		this.stackedGraph.IntraMargin = 1F;
    		this.stackedGraph.IsCrossSectGraph = false;
    		this.stackedGraph.IsOverlayGraph = false;
    		this.stackedGraph.Location = new Point(12, 13);
    		this.stackedGraph.Logarithmic = false;
    		this.stackedGraph.MouseMode = GraphMouseMode.Normal;
    		this.stackedGraph.Name = "ygStackedLineGraph1";
    		this.stackedGraph.Size = new Size(558, 377);
    		this.stackedGraph.TabIndex = 0;
    		this.stackedGraph.Text = "ygStackedLineGraph1";
    		graphuserpermissions.CINEJIEMNODJGKFIKHLPKCNAPPOACIMKJEGD(suspendscalepermissions);
    		graphuserpermissions.LNHLJHKDLMIFAFBMBHFDNKLKFFDBMBDMNBAM(printoutpermissions);
    		graphuserpermissions.PHFOEGPCKJPOIIBBCGHAMDFCIGJOMHELPJGK(xaxispermissions);
    		graphuserpermissions.Grid = yaxispermissions;
    		graphuserpermissions.JLEIJEJHALGHGBKEKHPGLDMHPGGNBACMDJMI(gridpermissions);
    		graphuserpermissions.PGEALONOMBHMOBEACIODIDIGKOGLFEJPMIIN(mouseedit);
    		graphuserpermissions.CAHIIKJOBJICJBKPHICOLCEDCNHKCILBINOC(markeroption);
    		this.stackedGraph.UserPermissions = graphuserpermissions;
    		this.stackedGraph.UsesAutoMargins = false;
    		this.stackedGraph.ViewportNavigationVisible = true;
    		this.stackedGraph.XAxis.CustomFormatter = null;
    		this.stackedGraph.XAxis.Exponent = 0;
    		this.stackedGraph.XAxis.ExponentIsAuto = true;
    		this.stackedGraph.XAxis.ForeColor = SystemColors.ControlText;
    		this.stackedGraph.XAxis.Max = 10F;
    		this.stackedGraph.XAxis.Min = 0F;
    		this.stackedGraph.XAxis.Precision = 0;
    		this.stackedGraph.XAxis.Text = "";
    		this.stackedGraph.XAxis.UnitText = "";
    		this.stackedGraph.XAxis.UsesAutoPrecision = true;
    		this.stackedGraph.XAxis.Visible = true;
    		this.stackedGraph.XAxisVertical = false;
    		this.importButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
    		this.importButton.Location = new Point(822, 13);
    		this.importButton.Name = "importButton";
    		this.importButton.Size = new Size(108, 30);
    		this.importButton.TabIndex = 1;
    		this.importButton.Text = "Import";
    		this.importButton.UseVisualStyleBackColor = true;
    		this.importButton.Click += ImportButton_Click;
    		// 
    		// dataGridView1
    		// 
    		this.logGrid.AllowUserToAddRows = false;
    		this.logGrid.AllowUserToResizeColumns = false;
    		this.logGrid.AllowUserToResizeRows = false;
    		this.logGrid.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
    					| AnchorStyles.Right);
    		this.logGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
    		this.logGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    		this.logGrid.Columns.AddRange(new DataGridViewColumn[] {
    					this.nameColumn,
    					this.pathColumn});
    		this.logGrid.GridColor = SystemColors.Control;
    		this.logGrid.Location = new Point(576, 13);
    		this.logGrid.Name = "dataGridView1";
    		this.logGrid.ReadOnly = true;
    		this.logGrid.RowHeadersVisible = false;
    		this.logGrid.RowTemplate.Height = 24;
    		this.logGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
    		this.logGrid.Size = new Size(240, 377);
    		this.logGrid.TabIndex = 2;
    		// 
    		// Name
    		// 
    		this.nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
    		this.nameColumn.HeaderText = "Name";
    		this.nameColumn.Name = "Name";
    		this.nameColumn.ReadOnly = true;
    		// 
    		// Path
    		// 
    		this.pathColumn.HeaderText = "Path";
    		this.pathColumn.Name = "Path";
    		this.pathColumn.ReadOnly = true;
    		this.pathColumn.Visible = false;
    		this.pathColumn.Width = 88;
    		// 
    		// button2
    		// 
    		this.closeButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
    		this.closeButton.Location = new Point(822, 393);
    		this.closeButton.Name = "button2";
    		this.closeButton.Size = new Size(108, 29);
    		this.closeButton.TabIndex = 3;
    		this.closeButton.Text = "Close";
    		this.closeButton.UseVisualStyleBackColor = true;
    		this.closeButton.Click += CloseButton_Click;
    		// 
    		// button1
    		// 
    		this.removeButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
    		this.removeButton.Location = new Point(822, 49);
    		this.removeButton.Name = "button1";
    		this.removeButton.Size = new Size(108, 30);
    		this.removeButton.TabIndex = 4;
    		this.removeButton.Text = "Remove";
    		this.removeButton.UseVisualStyleBackColor = true;
    		this.removeButton.Click += RemoveButton_Click;
    		// 
    		// button3
    		// 
    		this.clearButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
    		this.clearButton.Location = new Point(822, 85);
    		this.clearButton.Name = "button3";
    		this.clearButton.Size = new Size(108, 30);
    		this.clearButton.TabIndex = 5;
    		this.clearButton.Text = "Clear";
    		this.clearButton.UseVisualStyleBackColor = true;
    		this.clearButton.Click += ClearButton_Click;
    		// 
    		// comboBox1
    		// 
    		this.seriesComboBox.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left) );
    		this.seriesComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
    		this.seriesComboBox.FormattingEnabled = true;
    		this.seriesComboBox.Location = new Point(12, 398);
    		this.seriesComboBox.Name = "comboBox1";
    		this.seriesComboBox.Size = new Size(121, 24);
    		this.seriesComboBox.TabIndex = 6;
    		// 
    		// FrmMain
    		// 
    		this.AutoScaleDimensions = new SizeF(8F, 16F);
    		this.AutoScaleMode = AutoScaleMode.Font;
    		this.ClientSize = new Size(942, 432);
    		this.Controls.Add(this.seriesComboBox);
    		this.Controls.Add(this.clearButton);
    		this.Controls.Add(this.removeButton);
    		this.Controls.Add(this.closeButton);
    		this.Controls.Add(this.logGrid);
    		this.Controls.Add(this.importButton);
    		this.Controls.Add(this.stackedGraph);
    		this.Icon = ((Icon)(resources.GetObject("FrmMain.Icon")));
    		this.MinimumSize = new Size(600, 350);
    		this.Name = "FrmMain";
    		this.Text = "Data Analysis Program";
    		((ISupportInitialize)(this.logGrid)).EndInit();
    		this.ResumeLayout(false);

    	}
    }
}
