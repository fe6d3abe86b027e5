/*
 * Hosts a line graph with a detector drop-down, a peaks-aligned check box and add and clear
 * buttons, and lays them out by hand in the Layout handler. While the graph is hidden, only the
 * add button shows, centred in the control. Once the graph is visible, the graph fills the top and
 * the other controls form a centred row along the bottom. Graph visibility, minimum-size changes
 * and the detector list all feed back into layout and into DesiredMinSize, and selection and
 * check-box changes are re-raised as this control's own events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Fennoro.Components.Graphing;

namespace GARRARIX
{
	public class LHABMFJMDCJOKPPKEHFONPPLPDHJOMLJCOFL : UserControl, LCPGHJODLNNIGJCFKKKDINMBFGNNOEDEFLGO, IXDAREN.AKHHGKMOMCDEHJBPDPCLPBDGOADFIPBFNBAD
	{
		readonly SingleLineGraph graph;
		readonly ComboBox detectorComboBox;
		readonly CheckBox peaksAlignedCheckBox;
		readonly Button addButton;
		readonly Button clearButton;
		readonly CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA commandBinder;
		readonly BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN dispatcher;
		readonly IXDAREN.OEPDLMKJNCNNMBNCEMLCLPGOAOHCMGCGNLHK contextMenuBinder;
		UserControl host;

		public LHABMFJMDCJOKPPKEHFONPPLPDHJOMLJCOFL(BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PAEIGJJDNKKGPCPEDMLMOCBFBOIMECLANLBN dispatcher)
		{
			// Every child except the add button starts hidden; the Layout handler decides which
			// ones to show.
			graph = new SingleLineGraph
			{
				Visible = false
			};
			detectorComboBox = new ComboBox
			{
				Visible = false,
				DropDownStyle = ComboBoxStyle.DropDownList
			};
			peaksAlignedCheckBox = new CheckBox
			{
				Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28922),
				Visible = false
			};
			addButton = new Button();
			clearButton = new Button
			{
				Visible = false,
				Text = EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(28948)
			};
			commandBinder = new CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.ABMLGAAHDLPPHKNPBCCIBGMIGPHJMJDADELA();
			contextMenuBinder = new IXDAREN.OEPDLMKJNCNNMBNCEMLCLPGOAOHCMGCGNLHK();
			this.dispatcher = dispatcher;
			peaksAlignedCheckBox.Size = peaksAlignedCheckBox.PreferredSize;
			peaksAlignedCheckBox.CheckedChanged += delegate { OnPeaksAlignedChanged(); };
			// Showing or hiding the graph switches between the two layouts, so both the minimum
			// size and the layout must be refreshed.
			graph.VisibleChanged += delegate
			{
				OnMinSizeChanged();
				host.PerformLayout();
			};
			graph.MinSizeChanged += delegate { OnMinSizeChanged(); };
			// Builds the string "Name" from the lambda so the combo box displays each detector's
			// Name.
			detectorComboBox.DisplayMember = GetMemberName(vt => vt.Name);
			detectorComboBox.SelectedIndexChanged += delegate
			{
				// The selection change is raised through the dispatcher rather than directly
				// inside the combo box event.
				this.dispatcher.GAMMFKNPIMDHGPMLIKKDEEOAIBFENOHOOEIP(delegate { OnSelectedDetectorChanged(); });
			};

			InitializeLayout(this);
		}

		void InitializeLayout(UserControl hostControl)
		{
			host = hostControl;
			// The layout order matters: the add button's top sets the row, the combo box and check
			// box are centred vertically on it, and each control's left edge follows the previous
			// one's right edge plus 8. For example, a 300-high host and a 23-high add button give
			// Top = 300 - 38 = 262; a 21-high combo box sits at 263, and the graph gets a height
			// of 255.
			host.Layout += delegate(object sender, LayoutEventArgs e)
			{
				if (AINNCPDDOKHIMLHLGJGOIFAENBGIBCGHCDBE.IsClosing)
				{
					return;
				}
				if (!graph.Visible)
				{
					detectorComboBox.Visible = false;
					peaksAlignedCheckBox.Visible = false;
					clearButton.Visible = false;
					addButton.Location = new Point((host.Width - addButton.Width) / 2, (host.Height - addButton.Height) / 2);
					return;
				}
				int spacing = 8;
				int margin = 15;
				addButton.Top = host.Height - (addButton.Height + margin);
				detectorComboBox.Location = new Point((host.Width - ControlRowWidth) / 2, (addButton.Height - detectorComboBox.Height) / 2 + addButton.Top);
				peaksAlignedCheckBox.Location = new Point(detectorComboBox.Right + spacing, (addButton.Height - peaksAlignedCheckBox.Height) / 2 + addButton.Top);
				addButton.Left = peaksAlignedCheckBox.Right + spacing;
				clearButton.Size = addButton.Size;
				clearButton.Top = addButton.Top;
				clearButton.Left = addButton.Right + spacing;
				graph.Location = new Point(0, 0);
				graph.Size = new Size(host.Width, detectorComboBox.Top - spacing);
				detectorComboBox.Visible = true;
				peaksAlignedCheckBox.Visible = true;
				addButton.Visible = true;
				clearButton.Visible = true;
			};
			// Hiding the graph fires VisibleChanged, which relays out the control back to the
			// centred add button.
			clearButton.Click += delegate
			{
				graph.Visible = false;
			};

			// Layout is suspended so adding the five children triggers a single explicit layout
			// pass.
			host.SuspendLayout();
			host.Controls.AddRange(new Control[]
			{
				graph,
				detectorComboBox,
				peaksAlignedCheckBox,
				addButton,
				clearButton
			});
			host.ResumeLayout(false);
			host.PerformLayout();
		}

		public void InitGraphContextMenuHandler(Func<MELTALIO.IGraphContext, IEnumerable<CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.MMPBJHFPMKNIPDNOPADEBLJMLLPPHHKBAHPA>> handler)
		{
			contextMenuBinder.HIMLIMOONEBLOEKKJELHJBKPIEINLCIKDABI(graph, handler);
		}

		public void InitAddLogCommand(CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI.JNIAGBAMBFIKCIEOMFHANFANNHMPCDBODDKO command)
		{
			commandBinder.HCGJNHDFPLCEMMBCLBJKKCIGEAEJEODLKPNA(addButton, command);
			// The button is resized after binding and the control is laid out again, so the
			// centring and ControlRowWidth use its new width.
			addButton.Size = addButton.PreferredSize;
			host.PerformLayout();
		}

		/// <summary>
		/// The 16 and 8 are the three 8-pixel gaps between the four controls in the row.
		/// </summary>
		int ControlRowWidth => detectorComboBox.Width + peaksAlignedCheckBox.Width + addButton.Width + 16 + clearButton.Width + 8;

		public IEnumerable<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD> Detectors
		{
			get => detectorComboBox.Items.Cast<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD>();
			set
			{
				// The old selection is captured before the items are replaced. IndexOf then finds
				// it again by equality in the new list.
				var oldDetector = SelectedDetector;
				dispatcher.INOGNFDGKMHFEFMKFJLDHJBAPMGEOFAOOGAC(delegate
				{
					detectorComboBox.Items.Clear();
					foreach (var detector in value)
					{
						detectorComboBox.Items.Add(detector);
					}
					int idx = -1;
					if (oldDetector != null)
					{
						idx = detectorComboBox.Items.IndexOf(oldDetector);
					}

					// If the old detector survives, it is reselected. Otherwise the first item is
					// selected and the event is also raised directly. An empty list leaves nothing
					// selected.
					if (idx >= 0)
					{
						detectorComboBox.SelectedIndex = idx;
					}
					else if (detectorComboBox.Items.Count >= 1)
					{
						detectorComboBox.SelectedIndex = 0;
						OnSelectedDetectorChanged();
					}
				});
				UpdateComboBoxSize();
			}
		}

		void UpdateComboBoxSize()
		{
			// Guards Max, which throws on an empty sequence.
			if (detectorComboBox.Items.Count < 1)
			{
				return;
			}
			detectorComboBox.Height = detectorComboBox.PreferredHeight;
			int maxTextWidth = Detectors.Select(vt => vt.Name).Select((string name) => TextRenderer.MeasureText(name, detectorComboBox.Font).Width).Max();
			// The width fits the widest name plus two 3D borders and a scroll-bar width for the
			// drop-down arrow.
			detectorComboBox.Width = 2 * SystemInformation.Border3DSize.Width + SystemInformation.VerticalScrollBarWidth + maxTextWidth;
			if (graph.Visible)
			{
				host.PerformLayout();
			}
		}

		public DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD SelectedDetector
		{
			get => detectorComboBox.SelectedItem as DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD;
			set => detectorComboBox.SelectedItem = value;
		}

		public event EventHandler SelectedDetectorChanged;

		protected virtual void OnSelectedDetectorChanged()
		{
			SelectedDetectorChanged?.Invoke(this, EventArgs.Empty);
		}

		public Button ClearButton => clearButton;
		public Button AddButton => addButton;
		public SingleLineGraph Graph => graph;
		public bool PeaksAligned { get => peaksAlignedCheckBox.Checked; set => peaksAlignedCheckBox.Checked = value; }

		public event EventHandler PeaksAlignedChanged;

		protected virtual void OnPeaksAlignedChanged()
		{
			PeaksAlignedChanged?.Invoke(this, EventArgs.Empty);
		}
		string GetMemberName<TMem>(System.Linq.Expressions.Expression<Func<DRARENEX.KFNOLOMBDBLDNIIFGMCHLCDHCBODLMKGLFOD, TMem>> expr)
		{
			// The lambda body must be a plain member access, or the cast throws.
			return ((System.Linq.Expressions.MemberExpression)expr.Body).Member.Name;
		}

		public Size DesiredMinSize
		{
			get
			{
				if (graph == null)
				{
					return new Size(0, 0);
				}
				if (!graph.Visible)
				{
					// When the graph is hidden, the size is just room for the button. A 75×23
					// button gives 98×46.
					return new Size(addButton.Width + addButton.Height, 2 * addButton.Height);
				}
				using (Graphics g = host.CreateGraphics())
				{
					Size graphResult = Size.Round(graph.GetMinSize(g));
					// The 15 matches the layout margin on each side. The height adds the bottom
					// margin, the 8-pixel gap and the combo box row below the graph's own minimum.
					int minWidth = ControlRowWidth + 2 * 15;
					int minHeight = graphResult.Height + 15 + 8 + detectorComboBox.Height;

					return new Size(Math.Max(graphResult.Width, minWidth), minHeight);
				}
			}
		}

		public event EventHandler DesiredMinSizeChanged;

		protected virtual void OnMinSizeChanged()
		{
			DesiredMinSizeChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			// The children are disposed explicitly before the base UserControl cleanup.
			foreach (var c in Controls.Cast<Control>())
				c.Dispose();
			base.Dispose(disposing);
		}
	}
}
