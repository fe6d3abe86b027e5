/*
 * A WinForms control that shows a single-line graph with a side panel on its right: a peak label,
 * three labelled text boxes, a copy button that can be hidden, and an add button, plus a detector
 * drop-down that can be shown or hidden. OnLayout picks one of two arrangements from
 * graph.Visible: either the full graph-and-panel view, or only the add button centred with the
 * drop-down in the top-right corner. Changes to the text boxes and to the detector selection are
 * raised again as this control's own events. Text, visibility and list changes recompute the
 * widths, raise DesiredMinSizeChanged and lay the control out again. InitCommands binds the
 * buttons, and Dispose can also be started from a static event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MELTALIO;
using BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE;
using DRARENEX;
using CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI;
using IXDAREN;
using Fennoro.Components.Graphing;
using Label = System.Windows.Forms.Label;

namespace GARRARIX
{
	/// <summary>
	/// The host reads DesiredMinSize and listens to DesiredMinSizeChanged, because the size this
	/// control needs depends on its label texts, its detector list and whether the graph is shown.
	/// </summary>
	public class PLEKMBCMEGODOFEKOLNCMGNDKGOHJFCNKOIF : UserControl, FDNOPDFLNIBDGLMGFNMPLEGFHHNPIMGFPMFB, AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PLEKMBCMEGODOFEKOLNCMGNDKGOHJFCNKOIF(PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN invoker, ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA commandBinder, OEPDLMKJNCNNMBNCEMLCLPGOAOHCMGCGNLHK contextMenuRegistry)
		{
			// Every child except addButton starts hidden, and OnLayout decides which ones become
			// visible.
			logNameLabel = new Label
			{
				Visible = false
			};
			graph = new SingleLineGraph
			{
				Visible = false
			};
			detectorComboBox = new ComboBox
			{
				Visible = false,
				DropDownStyle = ComboBoxStyle.DropDownList
			};
			peakLabel = new Label
			{
				Text = "Peak Area (µVs):",
				Visible = false
			};
			compoundNameLabel = new Label
			{
				Text = "Retention Time (s):",
				Visible = false
			};
			compoundNameTextBox = new TextBox
			{
				Visible = false
			};
			concentrationLabel = new Label
			{
				Text = "Concentration (ppm):",
				Visible = false
			};
			concentrationTextBox = new TextBox
			{
				Visible = false
			};
			flowLabel = new Label
			{
				Text = "Inlet pressure (psi):",
				Visible = false
			};
			flowTextBox = new TextBox
			{
				Visible = false
			};
			copyButton = new Button
			{
				Visible = false
			};
			addButton = new Button();
			// The handler disposes this control. Dispose removes the handler again, so the static
			// event no longer holds a reference to the disposed control.
			NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.IPOJNEBIAAECKMJNDJALHEEKNFIEJGBOMGFL += new EventHandler(OnDisposeRequested);
			if (invoker == null || commandBinder == null || contextMenuRegistry == null)
			{
				throw new ArgumentNullException();
			}
			this.commandBinder = commandBinder;
			this.invoker = invoker;
			this.contextMenuRegistry = contextMenuRegistry;
			// Vertical gap between the stacked side-panel controls. OnLayout and DesiredMinSize
			// use the same value 8.
			int spacing = 8;
			// Showing or hiding the X axis changes the graph's plot area, and the side panel is
			// centred on that area, so the control has to be laid out again.
			graph.XAxis.VisibleChanged += GraphPartVisibleChanged;
			graph.VisibleChanged += GraphVisibleChanged;
			detectorComboBox.DisplayMember = FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF.IIFBDJNEAOBENLOANCNJIMEKBMPGNIHJGPMM<string>(vt => vt.Name);
			detectorComboBox.SelectedIndexChanged += DetectorComboBoxSelectedIndexChanged;
			peakLabel.Size = peakLabel.PreferredSize;
			compoundNameLabel.Size = compoundNameLabel.PreferredSize;
			compoundNameTextBox.Height = compoundNameTextBox.PreferredHeight;
			compoundNameTextBox.TextChanged += CompoundNameTextBoxTextChanged;
			concentrationLabel.Size = concentrationLabel.PreferredSize;
			concentrationTextBox.Height = concentrationTextBox.PreferredHeight;
			concentrationTextBox.TextChanged += ConcentrationTextBoxTextChanged;
			flowLabel.Size = flowLabel.PreferredSize;
			flowTextBox.Height = flowTextBox.PreferredHeight;
			flowTextBox.TextChanged += FlowTextBoxTextChanged;
			// Height of the side-panel stack without the copy button. For example, four labels of
			// 13, three boxes of 20 and a 23 button give 52+60+23, plus 4*8, which is 167.
			// OnLayout uses this value to centre the stack, and DesiredMinSize uses it to work out
			// the height.
			sidePanelHeight = peakLabel.Height + compoundNameLabel.Height + compoundNameTextBox.Height + concentrationLabel.Height + concentrationTextBox.Height + flowLabel.Height + flowTextBox.Height + addButton.Height + 4 * spacing;
			// Layout is suspended while all twelve children are added, so they trigger one layout
			// pass instead of one per control.
			base.SuspendLayout();
			base.Controls.AddRange(new Control[]
			{
				logNameLabel,
				graph,
				detectorComboBox,
				peakLabel,
				compoundNameLabel,
				compoundNameTextBox,
				concentrationLabel,
				concentrationTextBox,
				flowLabel,
				flowTextBox,
				copyButton,
				addButton
			});
			base.ResumeLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDisposeRequested(object sender, EventArgs e)
		{
			Dispose();
		}

		/// <summary>
		/// The copy and add buttons get the same width, which is the larger of their preferred
		/// widths. For example, 80 and 95 give 95 for both. After that the panel width and minimum
		/// size are recomputed and the control is laid out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitCommands(JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO copy, JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO add, Func<MELTALIO.IGraphContext, IEnumerable<MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>> graphContextMenuHandler)
		{
			commandBinder.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(copyButton, copy);
			commandBinder.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(addButton, add);
			int width = copyButton.PreferredSize.Width;
			int buttonWidth = Math.Max(width, addButton.PreferredSize.Width);
			copyButton.Size = new Size(buttonWidth, copyButton.PreferredSize.Height);
			addButton.Size = new Size(buttonWidth, addButton.PreferredSize.Height);
			// The registry attaches the given handler to the graph, which supplies the items for
			// the graph's context menu.
			contextMenuRegistry.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(graph, graphContextMenuHandler);
			UpdateSidePanelWidth();
			OnMinSizeChanged();
			PerformLayout();
		}

		public JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA Graph
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return graph;
			}
		}

		public IEnumerable<FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF> Detectors
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return detectorComboBox.Items.Cast<FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF>();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The old selection is read before the list is refilled, because clearing the
				// items also clears the combo box's selection.
				FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ oldDetector = SelectedDetector;
				invoker.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(new Action(delegate
				{
					detectorComboBox.Items.Clear();
					List<FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF> list = value.ToList<FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF>();
					foreach (FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF detector in list)
					{
						detectorComboBox.Items.Add(detector);
					}
					// The earlier detector is selected again if a detector with that column is
					// still in the list. Its index is the number of items before the match. For
					// example, columns [A,B,C] with old column B give TakeWhile→[A], so the index
					// is 1.
					if (oldDetector != null && list.Any((FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF d) => d.Column == oldDetector))
					{
						detectorComboBox.SelectedIndex = list.TakeWhile((FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF d) => d.Column != oldDetector).Count<FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF>();
						return;
					}
					// An empty list has nothing to select.
					if (list.Count == 0)
					{
						return;
					}
					// If the old column is gone or there was no selection, the first item is
					// chosen and the change is raised directly.
					detectorComboBox.SelectedIndex = 0;
					OnSelectedDetectorChanged();
				}));
				// UpdateDetectorListWidth returns at once while the combo box has no items.
				UpdateDetectorListWidth();
			}
		}

		public bool DetectorListVisible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return detectorComboBox != null && detectorComboBox.Visible;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (detectorComboBox == null)
				{
					return;
				}
				if (value != detectorComboBox.Visible)
				{
					detectorComboBox.Visible = value;
					// Showing the drop-down changes where it is placed and how much height
					// DesiredMinSize reserves, so both the layout and the size are refreshed.
					PerformLayout();
					OnMinSizeChanged();
				}
			}
		}

		public FHEENEDKHDLMGNDJNDHJFNEICFDOCGFHMIPJ SelectedDetector
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF detector = (FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF)detectorComboBox.SelectedItem;
				if (detector != null)
				{
					return detector.Column;
				}
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The index is the count of items before the first item whose Column matches the
				// value. If there is no match, the count equals Items.Count, so the guard throws.
				// For example, 3 items with no match give 3, and 3 >= 3 throws. An empty list
				// always throws.
				int index = detectorComboBox.Items.Cast<FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF>().TakeWhile((FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF di) => di.Column != value).Count<FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF>();
				if (index >= detectorComboBox.Items.Count)
				{
					throw new ArgumentException();
				}
				detectorComboBox.SelectedIndex = index;
			}
		}

		public event EventHandler SelectedDetectorChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnSelectedDetectorChanged()
		{
			if (SelectedDetectorChanged != null)
			{
				SelectedDetectorChanged(this, EventArgs.Empty);
			}
		}

		public string SelectedDetectorName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// A detector must be selected. With no selection, SelectedItem is null and reading
				// Name throws NullReferenceException.
				return ((FHPFNIBECIOMCNILIIADIDDCHACPHOAKDEBF)detectorComboBox.SelectedItem).Name;
			}
		}

		public bool CopyButtonShown
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return copyButtonShown;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// When the value is false, copyButton is hidden here. When it is true, OnLayout
				// shows the button, and only while the graph is visible.
				if (value == copyButtonShown)
				{
					return;
				}
				copyButtonShown = value;
				if (!value)
				{
					copyButton.Visible = false;
				}
				// The stack height is recomputed to include copyButton.Height with a fixed padding
				// of 40. This happens whether the button is being shown or hidden.
				sidePanelHeight = peakLabel.Height + compoundNameLabel.Height + compoundNameTextBox.Height + concentrationLabel.Height + concentrationTextBox.Height + flowLabel.Height + flowTextBox.Height + copyButton.Height + addButton.Height + 40;
				PerformLayout();
			}
		}

		public string LogNameText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return logNameLabel.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The label is resized to fit its new text. Its width counts toward DesiredMinSize
				// while the graph is visible, so the size is only republished in that mode.
				logNameLabel.Text = value;
				logNameLabel.Size = logNameLabel.PreferredSize;
				UpdateSidePanelWidth();
				if (graph.Visible)
				{
					OnMinSizeChanged();
					PerformLayout();
				}
			}
		}

		public string CompoundName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return compoundNameTextBox.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				compoundNameTextBox.Text = value;
			}
		}

		public event EventHandler CompoundNameChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCompoundNameChanged()
		{
			if (CompoundNameChanged != null)
			{
				CompoundNameChanged(this, EventArgs.Empty);
			}
		}

		public string Concentration
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return concentrationTextBox.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				concentrationTextBox.Text = value;
			}
		}

		public event EventHandler ConcentrationChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnConcentrationChanged()
		{
			if (ConcentrationChanged != null)
			{
				ConcentrationChanged(this, EventArgs.Empty);
			}
		}

		public string Flow
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return flowTextBox.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				flowTextBox.Text = value;
			}
		}

		public event EventHandler FlowChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnFlowChanged()
		{
			if (FlowChanged != null)
			{
				FlowChanged(this, EventArgs.Empty);
			}
		}

		public string PeakText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return peakLabel.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The label's width is one of the inputs to UpdateSidePanelWidth, so changing the
				// text can widen the whole side panel.
				peakLabel.Text = value;
				peakLabel.Size = peakLabel.PreferredSize;
				UpdateSidePanelWidth();
				if (graph.Visible)
				{
					OnMinSizeChanged();
					PerformLayout();
				}
			}
		}

		public Size DesiredMinSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// This returns an empty size for any call made before the constructor has created
				// addButton.
				if (addButton == null)
				{
					return new Size(0, 0);
				}
				// When the graph is hidden, the size is the add button plus a margin of one button
				// height on the sides. If the drop-down is shown, room is also added for it. For
				// example, a 75x23 button and a 120x21 list give max(75,120)+23 = 143 wide and
				// 2*23 + 2*(8+21) = 104 high.
				if (!graph.Visible)
				{
					if (DetectorListVisible)
					{
						return new Size(Math.Max(addButton.Width, detectorComboBox.Width) + addButton.Height, 2 * addButton.Height + 2 * (8 + detectorComboBox.Height));
					}
					return new Size(addButton.Width + addButton.Height, 2 * addButton.Height);
				}
				else
				{
					// Margin 15 and spacing 8 must match the values in OnLayout, so the minimum
					// size agrees with where the children are actually placed.
					int spacing = 8;
					int margin = 15;
					Graphics graphics = CreateGraphics();
					Size graphMinSize = Size.Round(graph.GetMinSize(graphics));
					Rectangle graphArea = graph.GraphArea;
					// graphTop is the y position of the graph, below the log name label. For
					// example, a 13-pixel label gives 15+13+8 = 36.
					int graphTop = margin + logNameLabel.Height + spacing;
					// The width is the larger of the title (with a margin of one label height on
					// each side) or the graph's minimum width, plus the spacing, the right margin
					// and the side panel.
					int width = Math.Max(logNameLabel.Width + 2 * logNameLabel.Height, graphMinSize.Width) + spacing + margin + sidePanelWidth;
					int graphHeight = graphTop + graphMinSize.Height;
					int panelHeight = 0;
					// The Graphics object from CreateGraphics is disposed as soon as the graph's
					// minimum size has been measured.
					graphics.Dispose();
					if (detectorComboBox.Visible)
					{
						// The side panel is centred in the plot area, so the drop-down's overlap d
						// = (15 + list height + 8) − (graphTop + plot top) must be added twice to
						// keep it clear. For example, 15+21+8 = 44 against 36+0 gives d = 8, which
						// adds 16. A negative d makes the height smaller.
						panelHeight = graphTop + graphArea.Top + 2 * (margin + detectorComboBox.Height + spacing - (graphTop + graphArea.Top)) + sidePanelHeight + (graph.Height - graphArea.Bottom);
					}
					else
					{
						// This is the top of the plot area, plus the side-panel stack, plus the
						// space below the plot area.
						panelHeight = graphTop + graphArea.Top + (graph.Height - graphArea.Bottom) + sidePanelHeight;
					}
					// The height needs room for both the graph's own minimum and the centred side
					// panel, whichever is larger.
					return new Size(width, Math.Max(graphHeight, panelHeight));
				}
			}
		}

		public event EventHandler DesiredMinSizeChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnMinSizeChanged()
		{
			if (DesiredMinSizeChanged != null)
			{
				DesiredMinSizeChanged(this, EventArgs.Empty);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnLayout(LayoutEventArgs e)
		{
			if (addButton == null)
			{
				base.OnLayout(e);
				return;
			}
			// With the graph hidden, only addButton stays on screen, centred in the control, along
			// with the drop-down in the top-right corner if it is shown.
			if (!graph.Visible)
			{
				logNameLabel.Visible = false;
				peakLabel.Visible = false;
				compoundNameLabel.Visible = false;
				compoundNameTextBox.Visible = false;
				concentrationLabel.Visible = false;
				concentrationTextBox.Visible = false;
				flowLabel.Visible = false;
				flowTextBox.Visible = false;
				copyButton.Visible = false;
				addButton.Location = new Point((base.Width - addButton.Width) / 2, (base.Height - addButton.Height) / 2);
				addButton.Visible = true;
				if (detectorComboBox.Visible)
				{
					int margin = 15;
					detectorComboBox.Location = new Point(base.Width - (detectorComboBox.Width + margin), margin);
				}
			}
			else
			{
				int spacing = 8;
				int margin = 15;
				logNameLabel.Location = new Point(margin, margin);
				graph.Location = new Point(0, logNameLabel.Bottom + spacing);
				// The graph fills the width left over after the side panel, the spacing and the
				// right margin, and it runs down to the bottom of the control.
				graph.Size = new Size(base.Width - (sidePanelWidth + spacing + margin), base.Height - graph.Top);
				if (detectorComboBox.Visible)
				{
					detectorComboBox.Location = new Point(graph.Right + spacing, margin);
				}
				Rectangle graphArea = graph.GraphArea;
				// The side-panel stack is centred vertically on the graph's plot area, in control
				// coordinates. For example, a plot height of 300, a stack of 200, a plot top of 10
				// and graph.Top of 36 give 50+10+36 = 96.
				peakLabel.Location = new Point(graph.Right + spacing, (graphArea.Height - sidePanelHeight) / 2 + graphArea.Top + graph.Top);
				compoundNameLabel.Location = new Point(peakLabel.Left, peakLabel.Bottom + spacing);
				compoundNameTextBox.Location = new Point(compoundNameLabel.Left, compoundNameLabel.Bottom);
				concentrationLabel.Location = new Point(compoundNameTextBox.Left, compoundNameTextBox.Bottom + spacing);
				concentrationTextBox.Location = new Point(concentrationLabel.Left, concentrationLabel.Bottom);
				flowLabel.Location = new Point(concentrationTextBox.Left, concentrationTextBox.Bottom + spacing);
				flowTextBox.Location = new Point(flowLabel.Left, flowLabel.Bottom);
				// The add button follows either copyButton or the flow box, so hiding the copy
				// button moves it up.
				if (copyButtonShown)
				{
					copyButton.Visible = true;
					copyButton.Location = new Point(flowTextBox.Left, flowTextBox.Bottom + spacing);
					addButton.Location = new Point(copyButton.Left, copyButton.Bottom + spacing);
				}
				else
				{
					copyButton.Visible = false;
					addButton.Location = new Point(flowTextBox.Left, flowTextBox.Bottom + spacing);
				}
				graph.Visible = true;
				logNameLabel.Visible = true;
				peakLabel.Visible = true;
				compoundNameLabel.Visible = true;
				compoundNameTextBox.Visible = true;
				concentrationLabel.Visible = true;
				concentrationTextBox.Visible = true;
				flowLabel.Visible = true;
				flowTextBox.Visible = true;
				addButton.Visible = true;
			}
			base.OnLayout(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateDetectorListWidth()
		{
			// Max on an empty sequence throws, so an empty list keeps its current size.
			if (detectorComboBox.Items.Count < 1)
			{
				return;
			}
			detectorComboBox.Height = detectorComboBox.PreferredHeight;
			int widestName = (from vt in Detectors
			select vt.Name).Select((string name) => MeasureDetectorNameWidth(name)).Max<int>();
			// The width is the widest detector name measured in the combo box's font, plus two 3D
			// borders and a vertical scroll bar width. UpdateSidePanelWidth also sets this width,
			// so whichever of the two runs last decides it.
			detectorComboBox.Width = 2 * SystemInformation.Border3DSize.Width + SystemInformation.VerticalScrollBarWidth + widestName;
			if (graph.Visible)
			{
				PerformLayout();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateSidePanelWidth()
		{
			// The panel is as wide as its widest label, but never narrower than minSideWidth or
			// minValueWidth. For example, labels of 90, 110, 120 and 115 give 120. The name box
			// then gets 120, and the two value boxes get 60 each.
			sidePanelWidth = Math.Max(minSideWidth, minValueWidth);
			sidePanelWidth = Math.Max(sidePanelWidth, peakLabel.Width);
			sidePanelWidth = Math.Max(sidePanelWidth, compoundNameLabel.Width);
			sidePanelWidth = Math.Max(sidePanelWidth, concentrationLabel.Width);
			sidePanelWidth = Math.Max(sidePanelWidth, flowLabel.Width);
			detectorComboBox.Width = sidePanelWidth;
			compoundNameTextBox.Width = sidePanelWidth;
			concentrationTextBox.Width = sidePanelWidth / 2;
			flowTextBox.Width = concentrationTextBox.Width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The flag makes repeated calls do nothing, including a call from the static event
			// after Dispose has already run.
			if (disposed)
			{
				return;
			}
			disposed = true;
			NOBLNNELCIHHEAONHHCLHLMHNPAOMKMELCAN.IPOJNEBIAAECKMJNDJALHEEKNFIEJGBOMGFL -= OnDisposeRequested;
			foreach (object control in Controls)
			{
				((Control)control).Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GraphPartVisibleChanged(object sender, EventArgs e)
		{
			if (graph.Visible)
			{
				PerformLayout();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void GraphVisibleChanged(object sender, EventArgs e)
		{
			// Switching between the two arrangements changes the minimum size as well as where
			// every child goes.
			OnMinSizeChanged();
			PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DetectorComboBoxSelectedIndexChanged(object sender, EventArgs e)
		{
			// The selection change is passed to the invoker, and SelectedDetectorChanged is raised
			// from there rather than directly from the combo box event.
			invoker.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(new Action(OnSelectedDetectorChanged));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CompoundNameTextBoxTextChanged(object sender, EventArgs e)
		{
			OnCompoundNameChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ConcentrationTextBoxTextChanged(object sender, EventArgs e)
		{
			OnConcentrationChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FlowTextBoxTextChanged(object sender, EventArgs e)
		{
			OnFlowChanged();
		}

		/// <summary>
		/// These have the EventHandler signature, so any event of that type can be forwarded to the
		/// matching change event.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RaiseCompoundNameChanged(object sender, EventArgs e)
		{
			OnCompoundNameChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RaiseConcentrationChanged(object sender, EventArgs e)
		{
			OnConcentrationChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RaiseFlowChanged(object sender, EventArgs e)
		{
			OnFlowChanged();
		}

		/// <summary>
		/// This is measured with TextRenderer in the combo box's own font, so the result matches
		/// how the item text is drawn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int MeasureDetectorNameWidth(string name)
		{
			return TextRenderer.MeasureText(name, detectorComboBox.Font).Width;
		}

		/// <summary>
		/// When true, OnLayout shows the copy button between the flow box and the add button, but
		/// only while the graph is visible.
		/// </summary>
		private bool copyButtonShown;

		private Label logNameLabel;

		private SingleLineGraph graph;

		private ComboBox detectorComboBox;

		private Label peakLabel;

		private Label compoundNameLabel;

		private TextBox compoundNameTextBox;

		private Label concentrationLabel;

		private TextBox concentrationTextBox;

		private Label flowLabel;

		private TextBox flowTextBox;

		private Button copyButton;

		private Button addButton;

		/// <summary>
		/// Lower bounds for sidePanelWidth in UpdateSidePanelWidth.
		/// </summary>
		private int minSideWidth;

		private int minValueWidth;

		/// <summary>
		/// Width shared by the drop-down and the name box, and split in half for the two value
		/// boxes. It is recomputed by UpdateSidePanelWidth.
		/// </summary>
		private int sidePanelWidth;

		/// <summary>
		/// Total height of the stacked side-panel controls, used to centre the stack and to size
		/// the control.
		/// </summary>
		private int sidePanelHeight;

		/// <summary>
		/// Runs the refill of the detector list and forwards selection changes.
		/// </summary>
		private readonly PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN invoker;

		private readonly ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA commandBinder;

		private readonly OEPDLMKJNCNNMBNCEMLCLPGOAOHCMGCGNLHK contextMenuRegistry;

		private bool disposed;
	}
}
