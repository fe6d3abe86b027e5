using System;
using System.Collections.Generic;

namespace DRARENEX
{
	/// <summary>
	/// The rows of one log. Rows are added at the end and announced through RowAdded.
	/// </summary>
	public interface PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH
	{
		IList<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL> DataTable { get; }

		event EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF> RowAdded;

		/// <summary>Adds a row of values in the order of the log's column layout.</summary>
		void GEODEEOBCDHPAMKNBPHBBNFNHFDCGKOCBJPD(IList<float> values);

		bool LogDataMatches(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG other);
	}
}
