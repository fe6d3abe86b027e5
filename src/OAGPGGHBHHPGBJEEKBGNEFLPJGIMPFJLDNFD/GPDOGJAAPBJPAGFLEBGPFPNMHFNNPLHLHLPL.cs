/*
 * Renders a hosted graph onto a Graphics surface for printing, optionally at a temporarily
 * overridden font size. DrawGraph swaps in a font of the requested size, dispatches on the host
 * type, then puts the original font back. Cross-section hosts draw the graph in a shortened area
 * with a value-type title in the bottom-right corner; other hosts draw the stacked line graph
 * across the full bounds.
 */
using System.Drawing;
using Fennoro.Components.Bases;
using Fennoro.Components.Graphing;
using Fennoro.Utility;

namespace OAGPGGHBHHPGBJEEKBGNEFLPJGIMPFJLDNFD {
	/// <summary>
	///   Provides the object that will graph data vs depth.
	/// </summary>
	public class GPDOGJAAPBJPAGFLEBGPFPNMHFNNPLHLHLPL : GraphObjectBase, IGraphPrintable {

		/// <summary>
		///   Gets or sets the object that will draw the graph.
		/// </summary>
		public GraphHosts.GraphHost Graph { get; set; }

		/// <summary>
		///   Draws the graph.
		/// </summary>
		public void DrawGraph(Graphics graphics, RectangleF bounds, KioMarginVisibilityParameters margins) {
			DrawGraph(graphics, bounds, margins, null);
		}

		public void DrawGraph(Graphics graphics, RectangleF bounds, KioMarginVisibilityParameters margins, float? fontSize) {
			// Saved so the shared graph font can be put back once drawing ends.
			Font originalFont = Graph.Graph.Font;

			if(fontSize.HasValue) {
				Graph.Graph.Font = new Font(Graph.Graph.Font.FontFamily, fontSize.Value);
			}

			if(Graph is CrossSectionGraphHost) {
				DrawPrimaryAndSecondaryGraph(graphics, bounds, margins);
			}
			else {
				// Non-cross-section hosts must hold an IStackedLineGraph, or this cast throws;
				// annotation visibility follows the first series.
				IStackedLineGraph graph = (IStackedLineGraph)Graph.Graph;
				graph.Draw(graphics, bounds, margins.MarginVisible, margins.MarginLabelsVisible, graph[0].AnnotationsVisible);
			}

			Graph.Graph.Font = originalFont;
		}

		private void DrawPrimaryAndSecondaryGraph(Graphics graphics, RectangleF bounds, KioMarginVisibilityParameters margins) {
			IStackedLineGraph graph = Graph.Graph as IStackedLineGraph;

			string title = null;
			CrossSections.CrossSection crossSection = ((CrossSectionGraphHost)Graph).CrossSection;

			if(crossSection.AltValueType == null) {
				title = crossSection.Logs.GetValueTypeTitle(crossSection.PriValueType);
			}
			else {
				// With an alternate value type, both titles are merged through a format string
				// resource.
				title = string.Format(StringResources.Table.Get(39942), crossSection.Logs.GetValueTypeTitle(crossSection.PriValueType), crossSection.Logs.GetValueTypeTitle(crossSection.AltValueType));
			}

			float margin = graph.GetMarginPU(graphics);
			float lineHeight = TextMetrics.Measurer.GetLineHeight(graphics, graph.Font);

			RectangleF textBounds = TextMetrics.Measurer.MeasureStringBounds(graphics, title, graph.Font);
			RectangleF graphBounds = bounds;
			// Reserves a bottom strip one margin plus one line high for the title.
			graphBounds.Height -= margin + lineHeight;
			graph.Draw(graphics, graphBounds, margins.MarginVisible, margins.MarginLabelsVisible, false);

			using(SolidBrush brush = new SolidBrush(Color.Black)) {
				// Subtracting the measured X and Y offsets aligns the text's visible edges with
				// the inset corner.
				graphics.DrawString(title, graph.Font, brush, new PointF(bounds.Right - (margin + textBounds.Width) - textBounds.X, bounds.Bottom - (margin + textBounds.Height) - textBounds.Y));
			}
		}
	}
}
