/*
 * A WinForms side panel that lists recently opened log files as stacked LogSummary controls and
 * keeps that list in step with the settings' PreviousLogs dictionary of path to last-opened time.
 * The constructor reloads that dictionary, and every AddLog overload funnels into AddLogCore on
 * the UI thread. AddLogCore adds a summary or refreshes one, caps the list at 50 and records the
 * time in settings. LayoutSummaries places the items by hand from the scroll value and the sort
 * toggle. Summary events are passed on through this control's own events, and hovering shows the
 * single shared LogPreview.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Fennoro.Apps.DisplayLog
{
	public class SummaryList : UserControl
	{
		private readonly LogPreview logPreview;

		/// <summary>
		/// Holds one summary per path, because AddLogCore updates an existing entry rather than
		/// adding a second one.
		/// </summary>
		private List<LogSummary> summaries;

		/// <summary>
		/// Pushed into each summary, and used to skip the hover preview for the log that is already
		/// open.
		/// </summary>
		private string currentLog;

		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.VScrollBar vscSummaries;

		private System.Windows.Forms.Button btnExpander;

		private System.Windows.Forms.Panel pnlSummaries;

		private System.Windows.Forms.Label lblHeader;

		private System.Windows.Forms.ToolStrip tstrLogs;

		private System.Windows.Forms.ToolStripButton btnAddFolderPath;

		private System.Windows.Forms.ToolStripButton tsbtnPreview;

		private System.Windows.Forms.ToolStripButton btnCloseAll;

		private System.Windows.Forms.Panel pnlSummaryContainer;

		private System.Windows.Forms.ToolStripButton tsbtnDelete;

		private System.Windows.Forms.ToolStripButton tsbtnSortDates;

		public event EventHandler OpenFolderClicked;

		public event EventHandler<LogEventArgs> LogOpened;

		public event EventHandler<LogEventArgs> LogAlternateOpened;

		public event EventHandler<LogEventArgs> LogDetailsRequested;

		public LogPreview GetPreview()
		{
			return logPreview;
		}

		protected void OnOpenFolderClicked(object a, EventArgs b)
		{
			if (OpenFolderClicked != null)
			{
				OpenFolderClicked(a, b);
			}
		}

		protected void OnLogOpened(object a, LogEventArgs b)
		{
			if (LogOpened != null)
			{
				LogOpened(a, b);
			}
		}

		protected void OnLogAlternateOpened(object a, LogEventArgs b)
		{
			if (LogAlternateOpened != null)
			{
				LogAlternateOpened(a, b);
			}
		}

		protected void OnLogDetailsRequested(object a, LogEventArgs b)
		{
			if (LogDetailsRequested != null)
			{
				LogDetailsRequested(a, b);
			}
		}

		~SummaryList()
		{
			logPreview.Dispose();
		}

		public string GetCurrentLog()
		{
			return currentLog;
		}

		public void SetCurrentLog(string a)
		{
			currentLog = a;
			foreach (LogSummary item in summaries)
			{
				item.SetCurrentLog(a);
			}
		}

		public SummaryList()
		{
			logPreview = new LogPreview();
			logPreview.SetOwner(this);
			// The list must exist before AddLog runs at the end of the constructor, and the
			// handlers below need the controls that InitializeComponent creates.
			summaries = new List<LogSummary>();
			InitializeComponent();
			tsbtnSortDates.CheckedChanged += new EventHandler(SortButton_CheckedChanged);
			vscSummaries.ValueChanged += new EventHandler(ScrollBar_ValueChanged);
			base.MouseWheel += new MouseEventHandler(OnMouseWheelScroll);
			using (Graphics graphics = CreateGraphics())
			{
				// At 96 DPI or lower the expander is 26 px wide, and above that (for example at
				// 120) it is 20 px.
				btnExpander.Width = ((!(graphics.DpiX > 96f)) ? 26 : 20);
			}
			btnExpander.Click += new EventHandler(ExpanderButton_Click);
			logPreview.Height = pnlSummaries.Height;
			// AddLogCore writes into this dictionary without a null check, so it is created here
			// if the settings hold none.
			if (SettingsManager.Default.GetSettings().PreviousLogs == null)
			{
				SettingsManager.Default.GetSettings().PreviousLogs = new Dictionary<string, DateTime>();
			}
			AddLog(SettingsManager.Default.GetSettings().PreviousLogs);
		}

		private void SortButton_CheckedChanged(object a, EventArgs b)
		{
			LayoutSummaries();
		}

		private void ExpanderButton_Click(object a, EventArgs b)
		{
			// A Left of zero or more means expanded: shifting left by btnExpander.Left + 1 pushes
			// everything left of the expander off the parent's edge, and a negative Left then
			// marks the collapsed state.
			if (base.Left >= 0)
			{
				base.Left -= btnExpander.Left + 1;
				btnExpander.Text = StringTable.Instance.Get(45508);
			}
			else
			{
				base.Left = 0;
				btnExpander.Text = StringTable.Instance.Get(45522);
			}
		}

		private void OnMouseWheelScroll(object a, MouseEventArgs b)
		{
			// Each 120-unit notch moves one item, and wheel-up lowers the value. From 3, a Delta
			// of 120 gives 2 and -240 gives 5, clamped to Maximum, while a Delta of 60 rounds to 0
			// and does nothing.
			vscSummaries.Value = Math.Min(Math.Max(0, vscSummaries.Value - b.Delta / 120), vscSummaries.Maximum);
		}

		private void ScrollBar_ValueChanged(object a, EventArgs b)
		{
			LayoutSummaries();
		}

		public void AddLog(string path)
		{
			AddLog(path, DateTime.Now, performLayout: true);
		}

		public void AddLog(string path, DateTime time, bool performLayout)
		{
			// Invoke runs the add synchronously on the thread that owns the control.
			if (base.InvokeRequired)
			{
				Invoke((Action)delegate
				{
					AddLogCore(path, time, performLayout);
				});
			}
			else
			{
				AddLogCore(path, time, performLayout);
			}
		}

		private void AddLogCore(string path, DateTime time, bool performLayout)
		{
			// An already-listed path only gets its last-opened time refreshed.
			if (summaries.Any((LogSummary x) => x.FilePath == path))
			{
				summaries.First((LogSummary x) => x.FilePath == path).SetLastOpened(time);
			}
			else
			{
				LogSummary summary = new LogSummary(path, time);
				summaries.Add(summary);
				summary.MouseHover += new EventHandler(Summary_MouseHover);
				summary.MouseLeave += new EventHandler(Summary_MouseLeave);
				summary.Opened += new EventHandler<LogEventArgs>(Summary_Opened);
				summary.AlternateOpened += new EventHandler<LogEventArgs>(Summary_AlternateOpened);
				summary.DetailsRequested += new EventHandler<LogEventArgs>(Summary_DetailsRequested);
				summary.CloseRequested += new EventHandler<LogEventArgs>(Summary_CloseRequested);
				pnlSummaries.Controls.Add(summary);
			}
			// Over 50 entries, the oldest by last-opened time is evicted through RemoveLog, which
			// also drops it from settings and lays out again.
			while (summaries.Count > 50)
			{
				RemoveLog(summaries.OrderBy((LogSummary x) => x.GetLastOpened()).First().FilePath);
			}
			if (performLayout)
			{
				LayoutSummaries();
			}
			// Adds or refreshes the time in settings whether the control was new or already
			// listed.
			if (!SettingsManager.Default.GetSettings().PreviousLogs.ContainsKey(path))
			{
				SettingsManager.Default.GetSettings().PreviousLogs.Add(path, time);
			}
			else
			{
				SettingsManager.Default.GetSettings().PreviousLogs[path] = time;
			}
		}

		public void AddLog(List<string> paths)
		{
			// Each item is added without layout, and one layout runs at the end, marshalled like
			// the adds.
			foreach (string item in paths.ToList())
			{
				AddLog(item, DateTime.Now, performLayout: false);
			}
			if (base.InvokeRequired)
			{
				Invoke((Action)LayoutSummaries);
			}
			else
			{
				LayoutSummaries();
			}
		}

		public void AddLog(Dictionary<string, DateTime> paths)
		{
			// The copy matters because the constructor passes PreviousLogs itself, which
			// AddLogCore and eviction modify during the loop.
			foreach (KeyValuePair<string, DateTime> item in paths.ToList())
			{
				AddLog(item.Key, item.Value, performLayout: false);
			}
			if (base.InvokeRequired)
			{
				Invoke((Action)LayoutSummaries);
			}
			else
			{
				LayoutSummaries();
			}
		}

		private void Summary_CloseRequested(object a, LogEventArgs b)
		{
			RemoveLog(b.FilePath);
		}

		private void RemoveAllLogs()
		{
			// Unhooks, detaches and cleans up every summary, then empties both the list and the
			// saved history.
			foreach (LogSummary item in summaries)
			{
				item.MouseHover -= new EventHandler(Summary_MouseHover);
				item.MouseLeave -= new EventHandler(Summary_MouseLeave);
				item.Opened -= new EventHandler<LogEventArgs>(Summary_Opened);
				item.AlternateOpened -= new EventHandler<LogEventArgs>(Summary_AlternateOpened);
				item.DetailsRequested -= new EventHandler<LogEventArgs>(Summary_DetailsRequested);
				pnlSummaries.Controls.Remove(item);
				item.Cleanup();
			}
			summaries.Clear();
			if (SettingsManager.Default.GetSettings().PreviousLogs != null)
			{
				SettingsManager.Default.GetSettings().PreviousLogs.Clear();
			}
			LayoutSummaries();
		}

		public void RemoveLog(string[] a)
		{
			for (int i = 0; i < a.Length; i++)
			{
				RemoveLog(a[i]);
			}
		}

		public void RemoveLog(string path)
		{
			// The settings entry is removed even when no control exists for the path.
			if (summaries.Where((LogSummary x) => x.FilePath == path).Count() > 0)
			{
				LogSummary summary = summaries.First((LogSummary x) => x.FilePath == path);
				summary.MouseHover -= new EventHandler(Summary_MouseHover);
				summary.MouseLeave -= new EventHandler(Summary_MouseLeave);
				summary.Opened -= new EventHandler<LogEventArgs>(Summary_Opened);
				summary.AlternateOpened -= new EventHandler<LogEventArgs>(Summary_AlternateOpened);
				summary.DetailsRequested -= new EventHandler<LogEventArgs>(Summary_DetailsRequested);
				pnlSummaries.Controls.Remove(summary);
				summaries.Remove(summary);
				summary.Cleanup();
				LayoutSummaries();
			}
			if (SettingsManager.Default.GetSettings().PreviousLogs.ContainsKey(path))
			{
				SettingsManager.Default.GetSettings().PreviousLogs.Remove(path);
			}
		}

		/// <summary>
		/// Lets child controls hand their wheel events to this control's scrolling.
		/// </summary>
		public void ForwardMouseWheel(object a, MouseEventArgs b)
		{
			OnMouseWheel(b);
		}

		private void Summary_Opened(object a, LogEventArgs b)
		{
			// Hides the preview before passing the event on, so it does not linger over the opened
			// log.
			logPreview.Visible = false;
			logPreview.HidePreview();
			OnLogOpened(a, b);
		}

		private void Summary_AlternateOpened(object a, LogEventArgs b)
		{
			OnLogAlternateOpened(a, b);
		}

		private void Summary_DetailsRequested(object a, LogEventArgs b)
		{
			OnLogDetailsRequested(a, b);
		}

		private void Summary_MouseLeave(object a, EventArgs b)
		{
			logPreview.Visible = false;
			logPreview.HidePreview();
		}

		private void Summary_MouseHover(object a, EventArgs b)
		{
			// Previews only when the toggle is on. The preview is placed in screen coordinates at
			// this control's right edge, level with the list panel's top.
			if (tsbtnPreview.Checked && a is LogSummary && ((LogSummary)a).FilePath != GetCurrentLog())
			{
				logPreview.ShowPreview(((LogSummary)a).FilePath, PointToScreen(new Point(base.Right, pnlSummaries.Top)));
			}
		}

		private void LayoutSummaries()
		{
			// The maximum is the item count minus the items that fit. For example, with 20 items,
			// a 176 px panel and 40 px items, 4 fit and the maximum is 16.
			vscSummaries.Maximum = Math.Max(0, summaries.Count - pnlSummaries.Height / LogSummary.GetItemHeight());
			// The first item starts above the panel by one item height per scroll step, and each
			// next item sits at the previous Bottom.
			int num = -LogSummary.GetItemHeight() * vscSummaries.Value;
			// Checked sorts by file name and unchecked sorts newest first.
			foreach (LogSummary item in tsbtnSortDates.Checked ? from x in summaries
				orderby Path.GetFileName(x.FilePath)
				select x : from x in summaries
				orderby x.GetLastOpened() descending
				select x)
			{
				item.Location = new Point(0, num);
				num = item.Bottom;
			}
		}

		public void Cleanup()
		{
			logPreview.Dispose();
			Dispose();
		}

		protected override void OnResize(EventArgs a)
		{
			// Centres the expander vertically, shifted down 9 px.
			btnExpander.Top = base.Height / 2 - btnExpander.Height / 2 + 9;
			base.OnResize(a);
			logPreview.Height = pnlSummaries.Height;
			// Only the scroll range is recomputed here; the items are not repositioned.
			vscSummaries.Maximum = Math.Max(0, summaries.Count - pnlSummaries.Height / LogSummary.GetItemHeight());
		}

		protected override void SetClientSizeCore(int a, int b)
		{
			// The requested width is ignored: the client is always one item wide plus the expander
			// and a 6 px gap.
			base.SetClientSizeCore(LogSummary.GetItemWidth() + btnExpander.Width + 6, b);
		}

		private void CloseAllButton_Click(object a, EventArgs b)
		{
			RemoveAllLogs();
		}

		private void AddFolderButton_Click(object a, EventArgs b)
		{
			OnOpenFolderClicked(a, b);
		}

		private void DeleteButton_Click(object a, EventArgs b)
		{
			// The paths are copied into an array first, because RemoveLog modifies the list being
			// queried.
			RemoveLog((from x in summaries
				where x.IsChecked()
				select x.FilePath).ToArray());
		}

		protected override void Dispose(bool a)
		{
			if (a && components != null)
			{
				components.Dispose();
			}
			base.Dispose(a);
		}

		/// <summary>
		/// Designer layout wires the Click handlers for three toolbar buttons. Preview and sort
		/// toggle through CheckOnClick, and sort starts checked, so the first layout orders by
		/// name.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(SummaryList));
			vscSummaries = new System.Windows.Forms.VScrollBar();
			btnExpander = new System.Windows.Forms.Button();
			pnlSummaries = new System.Windows.Forms.Panel();
			lblHeader = new System.Windows.Forms.Label();
			tstrLogs = new System.Windows.Forms.ToolStrip();
			btnAddFolderPath = new System.Windows.Forms.ToolStripButton();
			tsbtnPreview = new System.Windows.Forms.ToolStripButton();
			btnCloseAll = new System.Windows.Forms.ToolStripButton();
			tsbtnDelete = new System.Windows.Forms.ToolStripButton();
			tsbtnSortDates = new System.Windows.Forms.ToolStripButton();
			pnlSummaryContainer = new System.Windows.Forms.Panel();
			pnlSummaries.SuspendLayout();
			tstrLogs.SuspendLayout();
			pnlSummaryContainer.SuspendLayout();
			SuspendLayout();
			vscSummaries.Dock = System.Windows.Forms.DockStyle.Right;
			vscSummaries.LargeChange = 1;
			vscSummaries.Location = new System.Drawing.Point(181, 0);
			vscSummaries.Maximum = 0;
			vscSummaries.Name = "vscSummaries";
			vscSummaries.Size = new System.Drawing.Size(17, 174);
			vscSummaries.TabIndex = 0;
			btnExpander.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			btnExpander.Location = new System.Drawing.Point(205, 90);
			btnExpander.Name = "btnExpander";
			btnExpander.Size = new System.Drawing.Size(26, 59);
			btnExpander.TabIndex = 1;
			btnExpander.Text = ">";
			btnExpander.UseVisualStyleBackColor = true;
			pnlSummaries.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			pnlSummaries.BackColor = System.Drawing.SystemColors.ControlLightLight;
			pnlSummaries.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pnlSummaries.Controls.Add(vscSummaries);
			pnlSummaries.Location = new System.Drawing.Point(0, 57);
			pnlSummaries.Name = "pnlSummaries";
			pnlSummaries.Size = new System.Drawing.Size(200, 176);
			pnlSummaries.TabIndex = 2;
			lblHeader.AutoSize = true;
			lblHeader.BackColor = System.Drawing.SystemColors.ActiveCaption;
			lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			lblHeader.Location = new System.Drawing.Point(3, 0);
			lblHeader.Name = "lblHeader";
			lblHeader.Size = new System.Drawing.Size(138, 24);
			lblHeader.TabIndex = 3;
			lblHeader.Text = "Default Folder";
			tstrLogs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			tstrLogs.AutoSize = false;
			tstrLogs.Dock = System.Windows.Forms.DockStyle.None;
			tstrLogs.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			tstrLogs.ImageScalingSize = new System.Drawing.Size(20, 20);
			tstrLogs.Items.AddRange(new System.Windows.Forms.ToolStripItem[5] { btnAddFolderPath, tsbtnPreview, btnCloseAll, tsbtnDelete, tsbtnSortDates });
			tstrLogs.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			tstrLogs.Location = new System.Drawing.Point(5, 25);
			tstrLogs.Name = "tstrLogs";
			tstrLogs.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			tstrLogs.Size = new System.Drawing.Size(198, 33);
			tstrLogs.TabIndex = 4;
			tstrLogs.Text = StringTable.Instance.Get(45716);
			btnAddFolderPath.AutoSize = false;
			btnAddFolderPath.BackgroundImage = Fennoro.Apps.DisplayLog.Properties.Resources.addFolder;
			btnAddFolderPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			btnAddFolderPath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btnAddFolderPath.ImageTransparentColor = System.Drawing.Color.White;
			btnAddFolderPath.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			btnAddFolderPath.Name = "btnAddFolderPath";
			btnAddFolderPath.Size = new System.Drawing.Size(25, 25);
			btnAddFolderPath.Text = "btnAddFolderPath";
			btnAddFolderPath.ToolTipText = " default folder in Explorer";
			btnAddFolderPath.Click += new System.EventHandler(AddFolderButton_Click);
			tsbtnPreview.AutoSize = false;
			tsbtnPreview.BackgroundImage = Fennoro.Apps.DisplayLog.Properties.Resources.logPreview;
			tsbtnPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			tsbtnPreview.CheckOnClick = true;
			tsbtnPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbtnPreview.ImageTransparentColor = System.Drawing.Color.FromArgb(255, 174, 201);
			tsbtnPreview.Name = "toolStripButton3";
			tsbtnPreview.Size = new System.Drawing.Size(25, 25);
			tsbtnPreview.Text = "preview summaries";
			btnCloseAll.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			btnCloseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			btnCloseAll.Image = Fennoro.Apps.DisplayLog.Properties.Resources.redX;
			btnCloseAll.ImageTransparentColor = System.Drawing.Color.White;
			btnCloseAll.Margin = new System.Windows.Forms.Padding(0, 1, 12, 2);
			btnCloseAll.Name = "btnCloseAll";
			btnCloseAll.Size = new System.Drawing.Size(24, 30);
			btnCloseAll.Text = "btnCloseAll";
			btnCloseAll.Click += new System.EventHandler(CloseAllButton_Click);
			tsbtnDelete.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			tsbtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbtnDelete.Image = Fennoro.Apps.DisplayLog.Properties.Resources.trashcan;
			tsbtnDelete.ImageTransparentColor = System.Drawing.Color.FromArgb(255, 174, 201);
			tsbtnDelete.Name = "toolStripButton4";
			tsbtnDelete.Size = new System.Drawing.Size(24, 30);
			tsbtnDelete.Text = componentResourceManager.GetString("toolStripButton4.Text");
			tsbtnDelete.ToolTipText = "delete all logs";
			tsbtnDelete.Click += new System.EventHandler(DeleteButton_Click);
			tsbtnSortDates.AutoSize = false;
			tsbtnSortDates.BackgroundImage = Fennoro.Apps.DisplayLog.Properties.Resources.Sort;
			tsbtnSortDates.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			tsbtnSortDates.Checked = true;
			tsbtnSortDates.CheckOnClick = true;
			tsbtnSortDates.CheckState = System.Windows.Forms.CheckState.Checked;
			tsbtnSortDates.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			tsbtnSortDates.ImageTransparentColor = System.Drawing.Color.FromArgb(255, 174, 201);
			tsbtnSortDates.Name = "tsbtnSortDates";
			tsbtnSortDates.Size = new System.Drawing.Size(25, 25);
			tsbtnSortDates.Text = "sort by date";
			pnlSummaryContainer.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			pnlSummaryContainer.BackColor = System.Drawing.SystemColors.ActiveCaption;
			pnlSummaryContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pnlSummaryContainer.Controls.Add(pnlSummaries);
			pnlSummaryContainer.Controls.Add(lblHeader);
			pnlSummaryContainer.Location = new System.Drawing.Point(3, 0);
			pnlSummaryContainer.Name = "pnlSummaryContainer";
			pnlSummaryContainer.Size = new System.Drawing.Size(201, 235);
			pnlSummaryContainer.TabIndex = 5;
			base.AutoSize = true;
			BackColor = System.Drawing.SystemColors.Control;
			base.Controls.Add(tstrLogs);
			base.Controls.Add(pnlSummaryContainer);
			base.Controls.Add(btnExpander);
			base.Name = "SummaryList";
			Size = new System.Drawing.Size(234, 235);
			pnlSummaries.ResumeLayout(false);
			tstrLogs.ResumeLayout(false);
			tstrLogs.PerformLayout();
			pnlSummaryContainer.ResumeLayout(false);
			pnlSummaryContainer.PerformLayout();
			ResumeLayout(false);
		}
	}
}
