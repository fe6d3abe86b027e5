/*
 * Creates the row table for a log. A RowTable keeps its rows in a private list and shows callers
 * only a read-only wrapper over that list. GEODEEOBCDHPAMKNBPHBBNFNHFDCGKOCBJPD is the only way to
 * append. Each append builds a row bound to the table's log and raises RowAdded with that row and
 * its position.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DRARENEX
{
	/// <summary>
	/// Makes the data table of a log.
	/// </summary>
	public class LJPIGGEMODKPJIDDAEIAPIACMBJLDAGJFPHK
	{
		public PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH DOCNGFIPIMLEDDJHDCCBGAMNLOLNHBIONOAM(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log)
		{
			if (log == null) throw new ArgumentNullException("log");
			return new RowTable(log);
		}

		private class RowTable : PLIOGPENHGGGNAANGMPCJGPLEPKCNDKBBOLH
		{
			private readonly KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log;
			private readonly List<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL> rows = new List<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL>();
			private readonly IList<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL> readOnlyRows;

			public RowTable(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG log)
			{
				this.log = log;
				// ReadOnlyCollection wraps the list instead of copying it, so rows appended later
				// show through the same wrapper.
				readOnlyRows = new ReadOnlyCollection<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL>(rows);
			}

			public IList<FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL> DataTable
			{
				// Always the same wrapper instance, which the reference check in LogDataMatches
				// depends on.
				get { return readOnlyRows; }
			}

			public event EventHandler<DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF> RowAdded;

			public void GEODEEOBCDHPAMKNBPHBBNFNHFDCGKOCBJPD(IList<float> values)
			{
				if (values == null) throw new ArgumentNullException("values");
				var row = new FFIMPGLJCPKHMEBEGCLKALDAOIKGILEDKCDL(log, values);
				rows.Add(row);
				var handler = RowAdded;
				// The index is taken after the add. For example, the first row added gets index 0.
				if (handler != null) handler(this, new DFBBDLKFHICNBMHLOFMBBDIIPOBPMNNANCLF(row, rows.Count - 1));
			}

			public bool LogDataMatches(KPOMIJACMDLIHNJMOKFACJEDIGOMGJIMIGMG other)
			{
				// True only when the other log exposes this very wrapper instance. An equal but
				// separate list does not match.
				return other != null && ReferenceEquals(other.DataTable, readOnlyRows);
			}
		}
	}
}
