/*
 * Fills the graph's shared context menu strip, mContextMenuStrip, with entries for a clicked data
 * line, axis or graph area, plus the user-supplied items in mUsersToolStripItems. Each method
 * checks a permissions object and adds one ToolStripMenuItem per allowed action, wiring it to the
 * matching Context handler. The visibility entries pick one of two label strings from the current
 * state of the line or axis. The methods only append to the strip, so whatever calls them decides
 * the order of the groups. Each Add method returns how many entries it counted.
 */
using static EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA;
using MELTALIO;
using EGHEFHLNDFMIPNJFFACDAKEAJEDHDOAPJJFL;
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using Fennoro.Log.Data;
using System.Windows.Forms;

namespace Fennoro.Components.Graphing
{
	public abstract partial class Graph : Control, JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF, CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK
	{
		/// <summary>
		/// Adds the entries for a single line, gated by the flags returned from GetPermissions. The
		/// three visibility entries pick their label from the line's current LineVisible,
		/// PointsVisible or FillVisible state. Every entry includes the line name, and the return
		/// value equals the number of entries added, from 0 up to 7.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GenerateAxisLabelContextMenu(GraphLine line)
		{
			KGHBJPAJPGNJBAEFJFOFAGHJHEMFLBIELCDL options = line.GetPermissions();
			int num = 0;
			string text;
			if (options.NFHDFJNPDEALOAHBKBHBNDBNMHDEBCAEPBMI)
			{
				text = string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(102846), line.LineVisible ? HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(102904) : HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(102892), line.Name);
				mContextMenuStrip.Items.Add(new ToolStripMenuItem(text, null, ContextLineCommandsShow));
				num++;
			}
			if (options.KJBEKGAFEJPDLGNCIJBFGCHDNMBNDOGJDBNM)
			{
				text = string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(102916), line.PointsVisible ? HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(102978) : HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(102966), line.Name);
				mContextMenuStrip.Items.Add(new ToolStripMenuItem(text, null, ContextLineCommandsPoints));
				num++;
			}
			if (options.MLHDFJPDDDBLAMANOMAPKAGHNDDBBBCPCFOI)
			{
				text = string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(102990), line.FillVisible ? HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103048) : HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103036), line.Name);
				mContextMenuStrip.Items.Add(new ToolStripMenuItem(text, null, ContextLineCommandsFill));
				num++;
			}
			// Move up and move down are added as a pair, and only when the owner holds at least
			// two lines, so a lone line never gets reorder entries.
			if (options.LFPJLHIIIDACHGGGLNDMACONAGANCEGBPCPP && line.GetOwner().GraphLines.Count > 1)
			{
				text = string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103060), line.Name);
				mContextMenuStrip.Items.Add(new ToolStripMenuItem(text, null, ContextLineCommandsMoveUp));
				num++;
				text = string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103116), line.Name);
				mContextMenuStrip.Items.Add(new ToolStripMenuItem(text, null, ContextLineCommandsMoveDown));
				num++;
			}
			// Remove also needs a second line in the owner, so the owner can never be left with no
			// lines through this menu.
			if (options.IIMOGKCGFOFKGEGJADCKAOHHHFIFCBDLLCIH && line.GetOwner().GraphLines.Count > 1)
			{
				text = string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103170), line.Name);
				mContextMenuStrip.Items.Add(new ToolStripMenuItem(text, null, ContextLineCommandsRemove));
				num++;
			}
			if (options.PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG)
			{
				text = string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103212), line.Name);
				mContextMenuStrip.Items.Add(new ToolStripMenuItem(text, null, ContextLineCommandsProperties));
				num++;
			}
			return num;
		}

		/// <summary>
		/// Adds the Properties entry, and for a direct axis hit the min and max entries too, all
		/// behind one UserPermissions flag. The returned count covers only the Properties entry, so
		/// it is 0 or 1 even when min and max are also added.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int AddAxisMenuItems(GraphContextType contextType, Axis axis, AxisLabelFormat hitInfo)
		{
			int num = 0;
			if (axis.UserPermissions.PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG)
			{
				// Collects a prefix that names the graph and side; all three entries share this
				// prefix.
				StringBuilder stringBuilder = new StringBuilder();
				if (this is StackedLineGraph && axis.AxisType == AxisType.YAxis)
				{
					Graph parent = axis.Parent;
					string text;
					// When the parent graph has an empty Text, it is named by its 1-based position
					// in the stack, so the first graph becomes "1". Otherwise its Text is wrapped
					// in the two literal strings.
					if (!(parent.Text != ""))
					{
						int num2 = ((StackedLineGraph)this).IndexOf((IXYGraph)axis.Parent) + 1;
						text = num2.ToString();
					}
					else
					{
						text = HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103268) + parent.Text + HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103274);
					}
					string arg = text;
					stringBuilder.AppendFormat(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103280), arg);
				}
				if (AxisSide.Secondary == axis.Side)
				{
					stringBuilder.Append(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103304));
				}
				// A NaN hit value or a non-Axis context type skips the min/max entries, since
				// neither has a value to set.
				if (!float.IsNaN(hitInfo.Value) && contextType == GraphContextType.Axis)
				{
					string arg2 = (AxisType.XAxis != axis.AxisType) ? HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103328) : HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103334);
					mContextMenuStrip.Items.Add(string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103340), stringBuilder.ToString(), arg2, hitInfo.ValueAsString), null, ContextAxisCommandsMin);
					mContextMenuStrip.Items.Add(string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103394), stringBuilder.ToString(), arg2, hitInfo.ValueAsString), null, ContextAxisCommandsMax);
				}
				// The axis-type suffix is appended only after the min/max labels are built, so
				// only the Properties label carries it.
				stringBuilder.Append((AxisType.XAxis == axis.AxisType) ? HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103492) : HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103448));
				mContextMenuStrip.Items.Add(new ToolStripMenuItem(stringBuilder.ToString(), null, ContextAxisCommandsProperties));
				num++;
			}
			return num;
		}

		/// <summary>
		/// Adds graph-level entries: axis visibility toggles, autoscale, reorder and remove for a
		/// graph inside a stack, then user items, then Properties. Items from mUsersToolStripItems
		/// are added but not counted in the returned total.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int AddGraphMenuItems(Graph graph)
		{
			string text = null;
			StackedLineGraph stackedLineGraph = graph.Parent as StackedLineGraph;
			SingleLineGraph singleLineGraph = graph as SingleLineGraph;
			OLCOFKPPEOHDGLFOGDBAGJKEHJOKHPALONPO permissions = UserPermissions;
			int num = 0;
			// text is set only for a SingleLineGraph whose parent is a StackedLineGraph. Later it
			// serves as the marker that this graph sits in a stack.
			if (singleLineGraph != null && singleLineGraph.Parent is StackedLineGraph)
			{
				switch (singleLineGraph.DisplayType)
				{
				case ColumnDisplayType.OipSingleImageDisplay:
					text = HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103536);
					break;
				case ColumnDisplayType.OipMultiImageDisplay:
					text = HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103574);
					break;
				default:
					// With no Text, the graph is named by its 1-based stack position, for example
					// IndexOf 2 gives 3.
					text = ((singleLineGraph.Text == null || singleLineGraph.Text == "") ? string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103642), stackedLineGraph.IndexOf(singleLineGraph) + 1) : string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103616), singleLineGraph.Text));
					break;
				}
			}
			string text2;
			// The axis and autoscale entries are skipped for image displays; a null
			// singleLineGraph is not an IImageDisplay, so a plain Graph still gets them.
			if (!(singleLineGraph is IImageDisplay))
			{
				if (permissions.XAxisPrimaryPermissions.BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK)
				{
					text2 = string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103664), graph.XAxis.Visible ? HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103700) : HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103688));
					mContextMenuStrip.Items.Add(new ToolStripMenuItem(text2, null, ContextGraphCommandsShowInformation));
					num++;
				}
				// The secondary X entry appears only when the alternate axis is in use and is not
				// a LinkedAxis.
				if (permissions.XAxisSecondaryPermissions.BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK && graph != null && graph.AltXAxisInUse && !(graph.AltXAxis is LinkedAxis))
				{
					text2 = string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103712), graph.AltXAxis.Visible ? HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103768) : HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103756));
					mContextMenuStrip.Items.Add(new ToolStripMenuItem(text2, null, ContextGraphCommandsShowDetails));
					num++;
				}
				if (singleLineGraph != null)
				{
					if (permissions.YAxisPrimaryPermissions.BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK)
					{
						// Outside a stack text is null, so an empty string fills that slot of the
						// format.
						text2 = string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103780), singleLineGraph.YAxis.Visible ? HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103824) : HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103812), text ?? "");
						mContextMenuStrip.Items.Add(new ToolStripMenuItem(text2, null, ContextGraphCommandsShowGridlines));
						num++;
					}
					if (permissions.YAxisSecondaryPermissions.BDCNDIDLMJLBCAGCPIECPIDOHOKBKAKBBDOK && singleLineGraph.AltYAxisInUse)
					{
						text2 = string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103836), singleLineGraph.AltYAxis.Visible ? HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103900) : HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103888), text ?? "");
						mContextMenuStrip.Items.Add(new ToolStripMenuItem(text2, null, ContextGraphCommandsShowAltGridlines));
						num++;
					}
				}
				if (permissions.AutoScale)
				{
					mContextMenuStrip.Items.Add(new ToolStripMenuItem(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103912), null, ContextGraphCommandsAutoscale));
					num++;
				}
			}
			// A non-null text means graph is a SingleLineGraph with a StackedLineGraph parent, so
			// stackedLineGraph is non-null here.
			if (text != null && stackedLineGraph.Count > 1)
			{
				if (permissions.GraphAreaPermissions.BLMJONIPANOGNFIDFGEMDCEDNHEJBGELHAIJ)
				{
					// Move up requires index above 0 and move down requires index below Count - 1.
					// With Count 3, index 0 gets only move down and index 2 only move up.
					if (stackedLineGraph.IndexOf(singleLineGraph) > 0)
					{
						// The direction word depends on XAxisVertical, since the stack order shows
						// along a different screen direction.
						text2 = string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103934), text, XAxisVertical ? HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103970) : HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103962));
						mContextMenuStrip.Items.Add(new ToolStripMenuItem(text2, null, ContextGraphCommandsMoveUp));
						num++;
					}
					if (stackedLineGraph.IndexOf(singleLineGraph) < stackedLineGraph.Count - 1)
					{
						text2 = string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(103982), text, XAxisVertical ? HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(104022) : HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(104010));
						mContextMenuStrip.Items.Add(new ToolStripMenuItem(text2, null, ContextGraphCommandsMoveDown));
						num++;
					}
				}
				if (permissions.GraphAreaPermissions.ODJCBEBHGCPHHJNKMMJMBAEMDPECCLDGBNPO)
				{
					text2 = string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(104036), text);
					mContextMenuStrip.Items.Add(new ToolStripMenuItem(text2, null, ContextGraphCommandsRemove));
					num++;
				}
			}
			if (mUsersToolStripItems != null)
			{
				List<ToolStripItem>.Enumerator enumerator = mUsersToolStripItems.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						ToolStripItem current = enumerator.Current;
						mContextMenuStrip.Items.Add(current);
					}
				}
				finally
				{
					((IDisposable)enumerator).Dispose();
				}
			}
			// MultiImageDisplay graphs get no Properties entry. A single-image display uses a
			// fixed label, and other graphs use text or a fallback string when there is no stack
			// name.
			if (permissions.PEHJIPBDDFHAAKBNFIALJGKECDMCMMPPBEHG && singleLineGraph != null && !(singleLineGraph is MultiImageDisplay))
			{
				text2 = ((singleLineGraph.DisplayType == ColumnDisplayType.OipSingleImageDisplay) ? HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(104114) : string.Format(HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(104060), text ?? HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(104098)));
				mContextMenuStrip.Items.Add(new ToolStripMenuItem(text2, null, ContextGraphCommandsProperties));
				num++;
			}
			return num;
		}

		/// <summary>
		/// Appends the user-supplied items on their own, in list order, for menus that do not go
		/// through AddGraphMenuItems. A null list adds nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddExtraMenuItems()
		{
			if (mUsersToolStripItems != null)
			{
				List<ToolStripItem>.Enumerator enumerator = mUsersToolStripItems.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						ToolStripItem current = enumerator.Current;
						mContextMenuStrip.Items.Add(current);
					}
				}
				finally
				{
					((IDisposable)enumerator).Dispose();
				}
			}
		}
	}
}
