using System.Linq;
using IHLEJIBHACKKHPHJGHAKOMCHACKIBEGLOLDI;

namespace GARRARIX
{
	/// <summary>
	/// Applies the MIP response document to a response graph just read from a file.
	/// </summary>
	public static class AMEOEFFIKAJEBGMJFBNMEFCIFCCKPFILPCKA
	{
		/// <summary>
		/// The graph the document's multi-log view already holds for the same test data, so a test
		/// opened again keeps its one graph (its user peaks and baselines); null when it holds none.
		/// The pre and post logs are passed over, so two panels never share one graph.
		/// </summary>
		public static LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ IMPEOHDALIMDEOOMGAIHPJIFOJEEAPLDGJGI(NHEONOGOAIGHIKELBIMBOMAIOKFFNGEKGMOI document, LONBCGKCPFLMPNFDCJOKDJLPOCEBPDAFNLGJ graph)
		{
			if (document == null || graph == null)
			{
				return null;
			}
			return document.MultiLog.Logs.FirstOrDefault(log => log != null && log != graph
				&& log != document.PreLog && log != document.PostLog && log.LogDataMatches(graph));
		}
	}
}
