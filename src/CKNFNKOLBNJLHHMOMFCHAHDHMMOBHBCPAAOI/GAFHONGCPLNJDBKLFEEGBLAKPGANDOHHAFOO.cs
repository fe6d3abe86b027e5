using EADLBEEEGIKJDEOJJDLOMNHGLPDKMFMLBFPP;
using System;

namespace CKNFNKOLBNJLHHMOMFCHAHDHMMOBHBCPAAOI
{
	/// <summary>
	/// Represents a properties command whose caption shows the name of its graph.
	/// </summary>
	public class GAFHONGCPLNJDBKLFEEGBLAKPGANDOHHAFOO : HONPIPKPNLCIAMBFGBKHDMDPMOIEPIADKLHN
	{
		private MELTALIO.JOKPCMPOJHKBACGOKOEAAFOEICGNELIAIJIA observedGraph;

		/// <summary>
		/// Gets the caption of this command, formatted with the graph's text when a graph is set.
		/// </summary>
		public override string Caption
		{
			get {
				// The test uses observedGraph, which OnGraphChanged keeps equal to Graph, so
				// Graph.Text is only read when a graph is set.
				if (observedGraph != null) {
					return string.Format(FFGMDMJAAEPCAAKJCJIKBPOFAEJFBFHMNEEA.HKJBGANGHJDLELIFLKJGFCDHPLBNHPNNOEOG(0x14B58), Graph.Text);
				} else {
					return base.Caption;
				}
			}
		}
		
		/// <summary>
		/// Called when the graph is changed.
		/// </summary>
		protected override void OnGraphChanged()
		{
			// The text handler is moved to the new graph so that renaming a replaced graph no
			// longer changes this caption.
			if (observedGraph != null) {
				observedGraph.TextChanged -= OnGraphTextChanged;
			}

			observedGraph = Graph;

			if (observedGraph != null) {
				observedGraph.TextChanged += OnGraphTextChanged;
			}

			// The caption is refreshed whenever the graph changes, because its text comes from the
			// graph's name, or from the base caption when there is no graph.
			OnCaptionChanged();
			base.OnGraphChanged();
		}

		private void OnGraphTextChanged(object sender, EventArgs e)
		{
			OnCaptionChanged();
		}
	}
}
