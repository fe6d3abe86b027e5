/*
 * Builds the Graph control's right-click menu and runs its commands, and handles the in-place
 * editor that sets an axis maximum or minimum. Opening the menu reads the shared currentContext (a
 * line, an axis label or a graph under the mouse) to decide which items to add, and each command
 * handler reads the same context again when clicked. HandleKeyPress turns the editor text into a
 * number, checks it against the other axis limit, then closes the editor through EditorIsActive
 * and repaints. The static ResolveAxisContext overloads classify a mouse location against an axis,
 * and the remaining helpers compute drag offsets and normalized rectangles.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Fennoro.Components.Graphing;
using MELTALIO;

namespace Fennoro.Components.Graphing
{
	public abstract partial class Graph : Control, JGMLCPNENHCCOHFNOBPNCGIGFLEDFJMMMDGF, CGNOHOLEFJNELJPNKCKCJAPFCMIDLPHOCMCK
	{
		[SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextMenuStripOnOpening() {
			// Counts the items added by the line or axis section, so a separator follows that
			// section only when it added something.
			var count = 0;
			// Cleared before the null check, so with no context the menu opens empty instead of
			// showing stale items.
			mContextMenuStrip.Items.Clear();

			if (currentContext == null) {
				return;
			}

			// Runs before any items are built, so the subscribed handler sees the view before the
			// menu reflects it.
			if (viewChangedHandler != null) {
				viewChangedHandler(this, EventArgs.Empty);
			}

			// Was click made on a line?
			GraphLine line;
			Axis axis;
			// A hit line takes precedence over an axis; only one of the two sections is ever
			// added.
			if ((line = currentContext.GetLine()) != null) {
				count = GenerateAxisLabelContextMenu(line);
			}
			// Was click made on an axis?
			else if ((axis = currentContext.Axis) != null) {
				// When the click was not on a label, a stand-alone format with a NaN value is
				// passed in; it is not stored in currentContext, so the Max and Min commands still
				// return early for such clicks.
				var label = currentContext.Value is AxisLabelFormat
					? (AxisLabelFormat)currentContext.Value
					: new AxisLabelFormat(System.Drawing.RectangleF.Empty, HorizontalAlignment.Center, 0, Single.NaN, null);
				count = AddAxisMenuItems(currentContext.ContextType, axis, label);
			}

			if (count > 0)
				mContextMenuStrip.Items.Add(new ToolStripSeparator());

			// Was click made on a graph?
			var g = currentContext.GetGraph();
			// A still image gets only the extra items; otherwise the clicked graph is used,
			// falling back to the source graph when GetGraph returns null.
			if (currentContext.ContextType == GraphContextType.StillImage) {
				AddExtraMenuItems();
			}
			else {
				AddGraphMenuItems((g == null) ? currentContext.GetSourceGraph() : g);
			}

			// Remove last separator
			if (mContextMenuStrip.Items.Count > 0 && mContextMenuStrip.Items[mContextMenuStrip.Items.Count - 1] is ToolStripSeparator) {
				// Only one trailing separator is dropped, such as the one added after the line or
				// axis section when the graph section added nothing.
				mContextMenuStrip.Items.RemoveAt(mContextMenuStrip.Items.Count - 1);
			}
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextMenuStrip_Closing(object sender, EventArgs e) {
			// Assumes the sender is the ContextMenuStrip; any other sender makes the cast throw
			// InvalidCastException.
			var control = (ContextMenuStrip)sender;

			if (!control.Visible) {
				control.Close();
			}
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextLineCommandsShow(object sender, EventArgs e) {
			// No null check: currentContext must still hold a line when this item is clicked.
			var line = currentContext.GetLine();
			line.LineVisible = !line.LineVisible;
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextLineCommandsPoints(object sender, EventArgs e) {
			var line = currentContext.GetLine();
			line.PointsVisible = !line.PointsVisible;
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextLineCommandsFill(object sender, EventArgs e) {
			var line = currentContext.GetLine();
			line.FillVisible = !line.FillVisible;
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextLineCommandsMoveUp(object sender, EventArgs e) {
			var line = currentContext.GetLine();
			var lines = line.GetOwner().GraphLines;
			// Places the line one past the last item's Order, e.g. a last Order of 4 gives 5;
			// ResetOrder runs after the change so the collection can react to it.
			line.Order = lines.GetItem(lines.Count - 1).Order + 1;
			lines.ResetOrder();
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextLineCommandsMoveDown(object sender, EventArgs e) {
			var line = currentContext.GetLine();
			var lines = line.GetOwner().GraphLines;
			// Mirror of move up: a first Order of 0 gives the line -1.
			line.Order = lines.GetItem(0).Order - 1;
			lines.ResetOrder();
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextLineCommandsRemove(object sender, EventArgs e) {
			var line = currentContext.GetLine();
			line.GetOwner().GraphLines.Remove(line);
			// The owner is marked as having invalid data after the removal, and Invalidate then
			// requests a repaint.
			line.GetOwner().DataIsValid = false;
			Invalidate();
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextLineCommandsProperties(object sender, EventArgs e) {
			currentContext.GetLine().PropertiesDialog.ShowDialog(BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GEHDMFALALHLPPHCPBCIILOBDCHDNHGCCMGK(this));
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextAxisCommandsProperties(object sender, EventArgs e) {
			currentContext.Axis.PropertiesDialog.ShowDialog(BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GEHDMFALALHLPPHCPBCIILOBDCHDNHGCCMGK(this));
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextAxisCommandsMax(object sender, EventArgs e) {
			// Returns quietly unless the click was on an axis label whose format was stored in the
			// context.
			if (currentContext.Axis == null || !(currentContext.Value is AxisLabelFormat))
				return;
			// Unlike HandleKeyPress, the label value is applied with no check against Min.
			currentContext.Axis.Max = ((AxisLabelFormat)currentContext.Value).Value;
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextAxisCommandsMin(object sender, EventArgs e) {
			if (currentContext.Axis == null || !(currentContext.Value is AxisLabelFormat))
				return;
			currentContext.Axis.Min = ((AxisLabelFormat)currentContext.Value).Value;
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextGraphCommandsShowInformation(object sender, EventArgs e) {
			// Toggles the visibility of this control's XAxis, not that of the clicked graph.
			XAxis.Visible = !XAxis.Visible;
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextGraphCommandsShowDetails(object sender, EventArgs e) {
			AltXAxis.Visible = !AltXAxis.Visible;
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextGraphCommandsShowGridlines(object sender, EventArgs e) {
			// Works on the clicked graph's YAxis; a null graph would throw here.
			var singleLineGraph = currentContext.GetGraph();
			singleLineGraph.YAxis.Visible = !singleLineGraph.YAxis.Visible;
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextGraphCommandsShowAltGridlines(object sender, EventArgs e) {
			var singleLineGraph = currentContext.GetGraph();
			singleLineGraph.AltYAxis.Visible = !singleLineGraph.AltYAxis.Visible;
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextGraphCommandsAutoscale(object sender, EventArgs e) {
			AutoScale();
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextGraphCommandsMoveUp(object sender, EventArgs e) {
			var line = currentContext.GetGraph();
			// Casting through object compiles for any Graph, but throws InvalidCastException at
			// run time unless this is a StackedLineGraph.
			var graph = (StackedLineGraph)(object)this;
			var index = graph.IndexOf(line);

			// Index 0 is already first and is left alone; e.g. index 2 is swapped with 1.
			if (index > 0) {
				graph.Swap(index, index - 1);
			}
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextGraphCommandsMoveDown(object sender, EventArgs e) {
			var line = currentContext.GetGraph();
			var graph = (StackedLineGraph)(object)this;
			var index = graph.IndexOf(line);

			// The last index, Count - 1, is left alone; e.g. with Count 3, index 1 is swapped with
			// 2.
			if (index < graph.Count - 1) {
				graph.Swap(index, (index + 1));
			}
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextGraphCommandsRemove(object sender, EventArgs e) {
			var line = currentContext.GetGraph();
			var graph = (StackedLineGraph)(object)this;
			graph.Remove(line);
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ContextGraphCommandsProperties(object sender, EventArgs e) {
			currentContext.GetGraph().PropertiesDialog.ShowDialog(BJKOPJAHAAHNHCKPCPMLJHGOKMDCOOEJAHLE.PGNPNFFJODCDFMNGACFOLCDLEPCPEEGOIGNN.GEHDMFALALHLPPHCPBCIILOBDCHDNHGCCMGK(this));
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void HandleKeyPress(object sender, EditorDeactivatedEventArgs e) {
			var axis = EditingObject as Axis;
			// && binds tighter than ||, so the editor closes without change when cancelled, when
			// hidden, or when the type is neither AxisMax nor AxisMin.
			if (e.IsCancelled() || !Visible || EditingType != GraphContextType.AxisMax && EditingType != GraphContextType.AxisMin) {
				EditorIsActive = false;
				Invalidate();
				return;
			}

			float result;
			if (axis.CustomFormatter == null) {
				// Parses with the current culture; NaN is rejected explicitly because TryParse
				// accepts the NaN symbol.
				if (!Single.TryParse(labelEditor.Text, out result) || Single.IsNaN(result)) {
					DisplayErrorMessage(String.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(104166), labelEditor.Text), e);
					return;
				}

				// If this is not scientific, then we must adjust the number to an absolute number from the exponent that is displayed
				if (labelEditor.Text.IndexOfAny(new char[] { 'E', 'e' }) < 0) {
					result = result * (float)Math.Pow(10, axis.Exponent);
				}
			}
			else {
				// A custom formatter does its own parsing, and no exponent scaling is applied.
				if (!axis.CustomFormatter.TryParseLabel(labelEditor.Text, out result)) {
					DisplayErrorMessage(String.Format(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(104242), labelEditor.Text), e);
					return;
				}
			}

			if (EditingType == GraphContextType.AxisMax) {
				// The check is strict: with Min 10, entering 10 as Max is rejected.
				if (result <= axis.Min) {
					DisplayErrorMessage(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(104300), e);
					return;
				}
				axis.Max = result;
			}
			else {
				// Likewise strict: a Min equal to the current Max is rejected.
				if (result >= axis.Max) {
					DisplayErrorMessage(EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(104422), e);
					return;
				}
				axis.Min = result;
			}

			// Runs only after a valid Max or Min has been stored, before the editor is closed and
			// the control repainted.
			axis.AdjustForMinRange();

			EditorIsActive = false;
			Invalidate();
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DisplayErrorMessage(string message, EditorDeactivatedEventArgs e) {
			// The message box appears only when GetCause returns 0; it then refocuses the control
			// and reactivates the editor so the text can be corrected, and the editor state is
			// cleared and repainted in both cases.
			if (e.GetCause() == 0) {
				MessageBox.Show(message, EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP.FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(104544), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				Focus();
				labelEditor.Reactivate();
			}

			EditorIsActive = false;
			Invalidate();
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static void ResolveAxisContext(ref GraphContext newContext, ref GraphContext oldContext, Axis axis, Graphics g, System.Drawing.RectangleF graphArea, System.Drawing.RectangleF primaryArea, System.Drawing.RectangleF secondaryArea, object data) {
			ResolveAxisContext(newContext, axis, g, graphArea, primaryArea, secondaryArea, data);
			// The resolved context is kept when it is Invalid, AxisMax, AxisMin, or a label with a
			// real value; any other result moves to oldContext and newContext becomes a fresh
			// Invalid context at the same location.
			if (newContext.ContextType == GraphContextType.Invalid || newContext.ContextType == GraphContextType.AxisMax || newContext.ContextType == GraphContextType.AxisMin || (newContext.Value is AxisLabelFormat && !Single.IsNaN(((AxisLabelFormat)newContext.Value).Value)))
				return;
			oldContext = newContext;
			newContext = new GraphContext(oldContext.GetLocation());
			newContext.ContextType = GraphContextType.Invalid;
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static void ResolveAxisContext(GraphContext context, Axis axis, Graphics g, System.Drawing.RectangleF graphArea, System.Drawing.RectangleF primaryArea, System.Drawing.RectangleF secondaryArea, object data) {
			// Locations outside secondaryArea are always Invalid.
			if (secondaryArea.Contains(context.Location)) {
				AxisLabelFormat axisLabel;
				context.ContextType = axis.GetContext(g, graphArea, context.Location, out axisLabel);
				// The default type means the axis found nothing at the location; the context then
				// holds data if the location is inside primaryArea, and is Invalid otherwise.
				if (context.ContextType == default(GraphContextType)) {
					if (!primaryArea.Contains(context.Location)) {
						context.ContextType = GraphContextType.Invalid;
						return;
					}
					context.ContextObject = data;
				}
				else {
					// An axis hit stores the axis and the label format, which later feed the menu
					// and the Max and Min commands.
					context.ContextObject = axis;
					context.Value = axisLabel;
				}
			}
			else {
				context.ContextType = GraphContextType.Invalid;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void CalculateContextOffsets(GraphContext context, GraphContext contextPopUpTypeToChange, out SizeF resizeBottomLeftRight, out SizeF resizeTopRight) {
			var singleLineGraph = context.GetGraph();
			System.Drawing.PointF pointF01, pointF02;

			// For the same graph, the stored values are reused; otherwise the other context's
			// mouse location is converted through this graph's GraphArea, once on the primary axes
			// and once on the secondary axes.
			if (singleLineGraph == contextPopUpTypeToChange.GetGraph()) {
				pointF01 = contextPopUpTypeToChange.GetPrimaryValue();
				pointF02 = contextPopUpTypeToChange.GetAlternateValue();
			}
			else {
				var ga = singleLineGraph.GraphArea;
				var szf = new System.Drawing.RectangleF(ga.X, ga.Y, ga.Width, ga.Height);
				pointF01 = singleLineGraph.MouseLocToGraphPoint(contextPopUpTypeToChange.Location, AxisSide.Primary, AxisSide.Primary, szf);
				pointF02 = singleLineGraph.MouseLocToGraphPoint(contextPopUpTypeToChange.Location, AxisSide.Secondary, AxisSide.Secondary, szf);
			}

			// Each offset is the context's value minus the reference point, e.g. primary (5, 8)
			// against (2, 3) gives (3, 5).
			resizeBottomLeftRight = new SizeF(context.GetPrimaryValue().X - pointF01.X, context.GetPrimaryValue().Y - pointF01.Y);
			resizeTopRight = new SizeF(context.GetAlternateValue().X - pointF02.X, context.GetAlternateValue().Y - pointF02.Y);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Rectangle NormalizeRectangle(Point p1, Point p2) {
			var num1 = 0;
			var num2 = 0;

			if (p1.X < p2.X) {
				num1 = p1.X;
				num2 = p2.X;
			}
			else {
				num1 = p2.X;
				num2 = p1.X;
			}

			var num3 = 0;
			var num4 = 0;
			if (p1.Y < p2.Y) {
				num3 = p1.Y;
				num4 = p2.Y;
			}
			else {
				num3 = p2.Y;
				num4 = p1.Y;
			}

			return Rectangle.FromLTRB(num1, num3, num2, num4);
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private System.Drawing.RectangleF NormalizeRectangle(System.Drawing.PointF p1, System.Drawing.PointF p2) {
			var x1 = 0f;
			var x2 = 0f;

			if (p1.X < p2.X) {
				x1 = p1.X;
				x2 = p2.X;
			}
			else {
				x1 = p2.X;
				x2 = p1.X;
			}

			var y1 = 0f;
			var y2 = 0f;
			if (p1.Y < p2.Y) {
				y1 = p1.Y;
				y2 = p2.Y;
			}
			else {
				y1 = p2.Y;
				y2 = p1.Y;
			}

			return RectangleF.FromLTRB(x1, y1, x2, y2);
		}
	}
}
